using UnityEngine;

/// <summary>
/// Plays and stops the background music on its own AudioSource.
/// </summary>
public class BackgroundMusicController : MonoBehaviour {

	public static BackgroundMusicController instance;

	void Awake()
	{
		instance = this;
	}

	public void play()
	{
		GetComponent<AudioSource>().Play();
	}

	public void stop()
	{
		GetComponent<AudioSource>().Stop();
	}
}

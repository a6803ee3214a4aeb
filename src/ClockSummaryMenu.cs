using UnityEngine;
using UnityEngine.SceneManagement;

public class ClockSummaryMenu : MonoBehaviour {
	public GameObject background;
	public GameObject Hud;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		Time.timeScale = 0;

	}

	public void PlayButton()
	{
		enabled = false;
		Time.timeScale = 1;

		Destroy ( gameObject.transform.parent.gameObject );
	}

}

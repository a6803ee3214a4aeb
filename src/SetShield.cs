/*
 * Loads the sprite "Shield_" plus the PlayerPrefs string stored under localOrVisiting. The cast
 * needs a SpriteRenderer.
 */
using UnityEngine;

public class SetShield : MonoBehaviour
{
	public string localOrVisiting;

	// Use this for initialization
	void Start ()
	{
		string colorInitial = PlayerPrefs.GetString(localOrVisiting);

		Sprite wallTexture = Resources.Load<Sprite>("Textures/Shield_"+colorInitial);

		SpriteRenderer sr = (SpriteRenderer) this.GetComponent<Renderer>();
		sr.sprite = wallTexture;

        
	}

	// Update is called once per frame
	void Update ()
	{
	}
}

/*
 * Deactivates the first object tagged Player when the scene starts.
 */
using UnityEngine;

public class TestingScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Throws if no active object has the Player tag.
		GameObject.FindGameObjectWithTag("Player").SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

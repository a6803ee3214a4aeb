/*
 * Holds the game paused by setting timeScale to 0 every frame; disabling it leaves timeScale at 0.
 */
using UnityEngine;

public class timeStop : MonoBehaviour {

    void OnEnable()
    {

    }

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    Time.timeScale = 0;
	}
}

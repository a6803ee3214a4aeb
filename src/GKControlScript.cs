/*
 * Keeps this object active only while the scene named "3.GoalKeeper" is loaded.
 */
using UnityEngine;

public class GKControlScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	if (Application.loadedLevelName.Equals ("3.GoalKeeper")) {
			gameObject.SetActive(true);			
		}else{
			// Once deactivated, Start does not run again, so the object stays off until something
			// else reactivates it.
			gameObject.SetActive(false);			
		}	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

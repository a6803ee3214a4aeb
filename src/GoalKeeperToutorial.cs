/*
 * Runs a goalkeeper tutorial from a shared counter. Start resets it and, in mode 1 on level 2,
 * animates the left keeper. Update switches to the right keeper once count passes 9, then stops it
 * and flags the end once count passes 18.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class GoalKeeperToutorial : MonoBehaviour {
	
	
	public GameObject GoalKeeperLeft;
	public GameObject GoalKeeperRight;
	/// <summary>
	/// Static, so the value is shared across instances until Start resets it.
	/// </summary>
	public static int count;
	public static bool endToutorial ;
	
	// Use this for initialization
	void Start () {
		endToutorial = false;
		count = 0;
		if (PlayerPrefs.GetInt("Mode") == 1 && ControllerScript.CURRENT_PLAYING_LEVEL == 2){
			GoalKeeperLeft.GetComponent<Animator> ().enabled = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		print ("Count : "+count);
		if (count > 9) 
		{
			GoalKeeperLeft.GetComponent<Animator> ().enabled = false;
			GoalKeeperRight.GetComponent<Animator> ().enabled = true;
			
		}
		// Once count exceeds 18, both blocks run in the same frame: the right animator is enabled
		// and then disabled straight away.
		if (count > 18) {
			GoalKeeperRight.GetComponent<Animator> ().enabled = false;
			endToutorial = true;
		}
		
		
		
	}
}

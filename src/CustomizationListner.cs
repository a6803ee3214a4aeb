/*
 * Drives a customization menu: four tab handlers each show one pack of items and hide the other
 * three, Start opens on the football pack and unlocks item "1" in three categories, and two
 * navigation handlers swap this menu for another prefab loaded from Resources.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;


public class CustomizationListner : MonoBehaviour{

	public GameObject playersPack;
	public GameObject footballPack;
	public GameObject grassPack;
	public GameObject goalPack;
	public Texture[] footballTexures;
	public Texture[] goalTextures;
	public Texture[] grassTextures;



	// Use this for initialization
	void Start () {
		FootballSelectionButton ();
		// The same id goes to the grass, football and goal-net unlock calls each time this menu
		// starts.
		String itemId = "1";

		ControllerScript.UnlockGrass (itemId);
		ControllerScript.UnlockFootball (itemId);
		ControllerScript.UnlockGoalNet (itemId);




	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ShowSpinner(){
		Instantiate(Resources.Load("Menus/SpinMenu"));
		// The new menu is instantiated first; destroying the root then removes this whole menu
		// hierarchy, not just the object holding this listener.
		Destroy (transform.root.gameObject);
	}
	
	public void BackButton(){
		Instantiate(Resources.Load("Menus/MainMenu"));
		Destroy (transform.root.gameObject);	
	}


	public void PlayerSelectionButton(){
		playersPack.SetActive (true);
		footballPack.SetActive (false);
		grassPack.SetActive (false);
		goalPack.SetActive (false);
		
	}
	public void FootballSelectionButton(){
		playersPack.SetActive (false);
		footballPack.SetActive (true);
		grassPack.SetActive (false);
		goalPack.SetActive (false);
		
	}
	
	public void GrassSelectionButton(){
		playersPack.SetActive (false);
		footballPack.SetActive (false);
		grassPack.SetActive (true);
		goalPack.SetActive (false);
		
	}
	
	public void GoalSelectionButton(){
		playersPack.SetActive (false);
		footballPack.SetActive (false);
		grassPack.SetActive (false);
		goalPack.SetActive (true);
		
	}
	
}

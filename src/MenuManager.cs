/*
 * Creates the starting menu when the scene loads, based on the static state.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {

	public enum menuState{MAIN_MENU, ENVIRONMENT_MENU, MAP_MENU};
	/// <summary>
	/// Static, so a value set before a scene load still applies when Start runs in the next scene.
	/// MAP_MENU creates no menu here.
	/// </summary>
	public static menuState state;
	


	void Start () {

		if(state == menuState.MAIN_MENU){
						
			Instantiate(Resources.Load("Menus/MainMenu"));

		}else if(state== menuState.ENVIRONMENT_MENU){

			Instantiate(Resources.Load("Menus/EnvironmentSelectionMenu"));
		}

	}

	// Update is called once per frame
	void Update () {
	
	}
}

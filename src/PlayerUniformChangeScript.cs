/*
 * Loads the selected team's texture by name and puts it on material slots 0 and 2.
 */
using UnityEngine;

public class PlayerUniformChangeScript: MonoBehaviour {

	void Start () {
		// The renderer needs at least three materials. A missing texture gives null.
		GetComponent<Renderer>().materials[0].mainTexture =  Resources.Load("Textures/player_"+ControllerScript.getSelectedTeam()) as Texture2D;
		GetComponent<Renderer>().materials[2].mainTexture =  Resources.Load("Textures/player_"+ControllerScript.getSelectedTeam()) as Texture2D;
		
	}
	
	void Update () {
		
	}

	
	
	
}

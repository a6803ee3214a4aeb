/*
 * Only the object named PauseButton reacts to clicks, opening the pause menu prefab while time is
 * running; the team-name branches do nothing.
 */
using UnityEngine;

public class HudScript : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{
		if (gameObject.name == "Team1Name") {
		}
		else if (gameObject.name == "Team2Name") {
		}
	}

	// Update is called once per frame
	void Update()
	{
	}

	void OnClick()
	{
		if(gameObject.name.Equals("PauseButton")  && Time.timeScale > 0.0f)
		{
			Instantiate(Resources.Load("SubMenus/PauseMenu"));
		}
	}
}

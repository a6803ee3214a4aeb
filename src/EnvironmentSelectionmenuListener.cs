/*
 * Lets the player pick a play environment or have one picked at random. The choice is written to
 * GameConstants.groundTexture, the highlight object moves onto the chosen entry, and gameplay
 * loads after a delay through Invoke.
 */
using UnityEngine;

public class EnvironmentSelectionmenuListener : MonoBehaviour {

	public GameObject currentEnvironment;
	public GameObject EnvironmentButtons;

	public GameObject yourWidget;
	public GameObject partnerWidget;

	public GameObject[] environments;

	private string[] status = {"Lets go to beach" ,"lets play in front of stadium crowd" , "Lets have a street soccer fun"};

	// Use this for initialization
	void Start () {
		MenuManager.state = MenuManager.menuState.MAIN_MENU;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void selectEnvironment(GameObject button)
	{
		// Button names must be integer text; int.Parse throws on anything else.
		GameConstants.groundTexture = int.Parse(button.name);
		currentEnvironment.transform.parent = button.transform;
		currentEnvironment.transform.localPosition = new Vector3 (0, 0, 0);

		// Invoke finds the method by name, so renaming startButton breaks this without a compile
		// error.
		Invoke ("startButton",2);
	}

	public void backButton()
	{
		ControllerScript.LoadMapScene ();
		Destroy (transform.root.gameObject);
	}

	public void startButton()
	{
		ControllerScript.LoadGamePlayScene ();
		Destroy (transform.root.gameObject);
	}

	public void selectYourself()
	{
		yourWidget.SetActive (false);
		EnvironmentButtons.SetActive (true);
	}

	public void askPartner()
	{
		partnerWidget.SetActive (true);
		yourWidget.SetActive (false);
		EnvironmentButtons.SetActive (true);
		Invoke ("partnerDecision",1);
	}

	public void partnerDecision()
	{
		// Integer Random.Range excludes the max, giving 1 to 3; minus one indexes environments 0
		// to 2, so it needs at least three entries.
		GameConstants.groundTexture = Random.Range (1, 4);

		Debug.Log ("Partner Selected:" + GameConstants.groundTexture);

		currentEnvironment.transform.parent = environments[GameConstants.groundTexture-1].transform;
		currentEnvironment.transform.localPosition = new Vector3 (0, 0, 0);

		Invoke ("startButton",4);
	}
}

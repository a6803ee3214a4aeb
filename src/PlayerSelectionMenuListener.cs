using UnityEngine;
using UnityEngine.UI;
using Assets.Plugins.SmartLevelsMap.Scripts;

public class PlayerSelectionMenuListener : MonoBehaviour {

	public string gender;

	// Use this for initialization
	void Start () {

		getGender ();

	}

	/// <summary>
	/// Both options store the current gender field, so it must already hold the choice.
	/// </summary>
	public void setGender()
	{
		GameConstants.setGender (gender);
	}

	public void option1Clicked()
	{
		setGender ();
	}

	public void option2Clicked()
	{
		setGender ();
	}

	public void getGender()
	{
		gender = GameConstants.getGender ();
	}

	public void submitName()
	{

	}

	public void submitPartnerName()
	{

	}

	public void okButton()
	{
		// The main menu is created first, then this whole menu root is removed.
		Instantiate (Resources.Load ("Menus/MainMenu"));

		Destroy (transform.root.gameObject);
	}

}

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
	/// Stores the gender field, which each option sets first.
	/// </summary>
	public void setGender()
	{
		GameConstants.setGender (gender);
	}

	public void option1Clicked()
	{
		gender = "1";
		setGender ();
	}

	public void option2Clicked()
	{
		gender = "2";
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

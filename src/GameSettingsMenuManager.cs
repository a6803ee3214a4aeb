using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GameSettingsMenuManager : MonoBehaviour {

	private int inc;

	// Use this for initialization
	void Start () {
		if ( ControllerScript.isSoundOn () ) 
		{
		}

		if ( ControllerScript.shouldDisplayAds () ) 
		{
		}

		if (ControllerScript.shouldShowWind ()) 
		{
		} 
	}

	public void musicSwitchButtonClicekd()
	{
		Debug.Log ( "music switch button cliecked. " );

	}

	public void langUp()
	{
	}

	public void langDown()
	{
	}

	public void adsSwitchButtonCLicked()
	{
	}

	public void closeButtonClicked()
	{

		Instantiate	( Resources.Load ( "Menus/MainMenu" ));
		Destroy ( gameObject.transform.root.gameObject );

	}

	public void restorePurchaeButtonClicked()
	{
	}

	private void startInAppPurchaseForAdRemoval()
	{
	}

	public void adRemovalInappSuccessfull()
	{
		ControllerScript.toggleDisplayAds ( 0 );
	}

	public void windOnOFF()
	{
	}
}

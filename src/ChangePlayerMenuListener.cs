/*
 * Runs the kit picker. A cursor into a fixed list of team codes picks the uniform texture shown on
 * a shared material. Confirm then selects the team, opens a purchase confirmation, or opens a
 * get-coins dialog, depending on unlock state, cost and balance. processUnlockItem buys the team
 * under the cursor, so index must not move between confirm and that call.
 */
using UnityEngine;

public class ChangePlayerMenuListener : MonoBehaviour {

	private int index;
	/// <summary>
	/// Each code serves as the uniform texture suffix and as the unlock and selection key passed to
	/// ControllerScript.
	/// </summary>
	private string[] arrayOfTeamLogo;
	/// <summary>
	/// Read at index % 24 like the team codes, so only the first 24 of its 27 slots are reachable.
	/// </summary>
	private float[] arrayOfCoins;
	/// <summary>
	/// Setting mainTexture changes every renderer that shares this material.
	/// </summary>
	public Material playerKit;

	private GameObject player3d;
	
	void Awake ()
	{
	}

	// Use this for initialization
	void Start () {

		arrayOfTeamLogo = new string[]{"ALB" , "AUS" , "BEL" , "CRO" , "CZE" , "ENG" , "ESP" , "FRA" , "GER" , "HUN" , "IRL" , "ISL" , "ITA" , "POL" , "POR" , "ROU" , "RUS" , "SUI" , "SVK" , "SWE" , "TUR" , "UKR" , "WAL" , "NOR" };
		arrayOfCoins = new float[27];

		updateCoins ();
		updateRequiredCoinsLabel ();

		// Runs after updateRequiredCoinsLabel, so on entry the saved team's kit replaces the one
		// for index 0.
		playerKit.mainTexture = Resources.Load ("Uniforms/TEXTURE_"+ControllerScript.getSelectedTeam()) as Texture2D;
	}

	public void BackButtonClicked()
	{
		openMainMenu ();
	}

	private void openMainMenu()
	{
		Debug.Log("SELECTED TEAM ----->>> "+ControllerScript.getSelectedTeam());
		Instantiate (Resources.Load ("Menus/MainMenu"));
		// Destroy takes effect at the end of the frame, after the new menu already exists.
		Destroy (transform.root.gameObject);
	}

	public void UpButtonClicked()
	{
		// Up never wraps; every read uses index % 24, so index 25 shows code 1, "AUS".
		index++;
		updateRequiredCoinsLabel ();
	}

	public void DownButtonClicked()
	{
		index--;
		// Down wraps by hand because C# % keeps a negative sign; from 0 it moves to 23, "NOR".
		if(index < 0)
		{
			index = arrayOfTeamLogo.Length - 1;
		}

		updateRequiredCoinsLabel ();
	}

	public void ConfirmButtonClicked()
	{
		if(ControllerScript.isItemUnlocked(arrayOfTeamLogo[index% arrayOfTeamLogo.Length]) || arrayOfCoins[index % arrayOfTeamLogo.Length] <= 0)
		{
			ControllerScript.setSelectedTeam(arrayOfTeamLogo[index % arrayOfTeamLogo.Length]);
			openMainMenu();
		}
		else if(arrayOfCoins[index % arrayOfTeamLogo.Length] <= ControllerScript.getCoins())
		{
			ConfirmPurchaseDialogueListener.value = arrayOfCoins[index % arrayOfTeamLogo.Length];
			Instantiate(Resources.Load("Dialogues/ConfirmPurchaseDialogue"));
		}
		else
		{
			// Shortfall for the dialog: with 150 coins and a cost of 400 it is 250.
			GetCoinsDIalogScript.requiredCoins = Mathf.Abs(ControllerScript.getCoins() - (int)arrayOfCoins[index % arrayOfTeamLogo.Length]);
			Instantiate(Resources.Load("Dialogues/GetCoinsDialogue"));
		}
	}

	private void updateRequiredCoinsLabel()
	{
		playerKit.mainTexture = Resources.Load ("Uniforms/TEXTURE_"+arrayOfTeamLogo[index% arrayOfTeamLogo.Length]) as Texture2D;

		if(arrayOfCoins[index % arrayOfTeamLogo.Length] <= 0 || ControllerScript.isItemUnlocked(arrayOfTeamLogo[index % arrayOfTeamLogo.Length]))
		{

		}
	}

	private void updateCoins()
	{

	}


	public void processUnlockItem()
	{
		// Uses the same index as the preceding confirm.
		float coinsRequred = arrayOfCoins[index % arrayOfTeamLogo.Length];
		ControllerScript.updateCoins(ControllerScript.getCoins() - coinsRequred);
		ControllerScript.unlockItem(arrayOfTeamLogo[index% arrayOfTeamLogo.Length]);
		ControllerScript.setSelectedTeam(arrayOfTeamLogo[index% arrayOfTeamLogo.Length]);

		AchievmentHandlingManager.isUnlockItemAchievementUnlock("achievement_unlockfirstkit");

		openMainMenu();
	}

	void OnDestroy()
	{
	}
}

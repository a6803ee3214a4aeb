/*
 * Runs the coin shop. Each pack button records its coin amount, and a later success callback adds
 * that recorded amount to the stored balance.
 */
using UnityEngine;

public class CoinsShopMenuListener : MonoBehaviour {

	/// <summary>
	/// Holds only the most recent pack, so a success callback credits whichever button was pressed
	/// last.
	/// </summary>
	private float coinsToPurcahse;

	// Use this for initialization
	void Start () {
		updateCoins ();
	}
	
	public void BackButtonClicked()
	{
		Instantiate (Resources.Load ("Menus/MainMenu"));
		Destroy (transform.root.gameObject);
	}

	public void Coins100ButtonClicked()
	{
		initiateInappPurcahse (100, "com.realfootball.coins100zeesh");
	}

	public void Coins250ButtonClicked()
	{
		initiateInappPurcahse (250, "com.realfootball.coins250");
	}

	public void Coins500ButtonClicked()
	{
		initiateInappPurcahse (500, "com.realfootball.coins500");
	}

	public void Coins1000ButtonClicked()
	{
		initiateInappPurcahse (1000, "com.realfootball.coins1000");
	}

	public void Coins5000ButtonClicked()
	{
		initiateInappPurcahse (5000, "com.realfootball.coins5000");
	}

	public void Coins10000ButtonClicked()
	{
		initiateInappPurcahse (10000, "com.realfootball.coins10000");
	}

	private void initiateInappPurcahse(float coins , string inAppKey)
	{
		coinsToPurcahse = coins;
	}
	
	private void updateCoins()
	{
	}

	public void insappPurcahseSuccessfull(string inappKey)
	{
		// inappKey is not compared here; the credit comes from coinsToPurcahse.
		ControllerScript.updateCoins (ControllerScript.getCoins () + coinsToPurcahse);
		updateCoins ();
	}
}

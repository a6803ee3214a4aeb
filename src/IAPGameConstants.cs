/*
 * Holds the store product identifiers and wraps the Purchaser singleton so that menus can start
 * purchases through static calls.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
 
using Miretra;

public class IAPGameConstants : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// coinType indexes consumableIAPKeys, so only 0, 1 and 2 are valid. The shop maps its three
	/// coin buttons to these values in order.
	/// </summary>
	public static void IAPCoins(int coinType){

		Purchaser.Instance.BuyIAPCoins (consumableIAPKeys [coinType]);
		}

	public static void IAP_NoAds(){

		Purchaser .Instance.BuyIAPNoAds (noAdsKey);

	}
	public static void IAP_RestorePurchases(){
		
		Purchaser .Instance.RestorePurchases ();

		// This is written as soon as the restore request is made, before any result from Purchaser
		// is known.
		PlayerPrefs.SetInt ("Noads", 1);

	}

	public static void IAP_UnlockCharacters(){
		Purchaser .Instance.BuyIAPUnlockCharacters(unlockAllCharacters);
	}

	public static string[] consumableIAPKeys = {"soccerkicks.100coins","soccerkicks.300coins","soccerkicks.1000coins"};
	public static string noAdsKey = "soccerkicks.no_ads";
	public static string unlockAllCharacters = "inapp.unlock.characters.wrestling";

	
	/// <summary>
	/// Static, so the value is shared across all scenes while the app runs.
	/// </summary>
	public static bool shouldDisplayAds = true;
}

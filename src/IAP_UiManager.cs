/*
 * Connects UI buttons to the Purchaser singleton for coin packs and ad removal.
 */
using UnityEngine;
using Miretra;
using UnityEngine.Purchasing;

public class IAP_UiManager: MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void buyIAP_Coins(GameObject buttonNumber){		
		// The button object's name must be a bare integer that indexes consumableIAPKeys, such as
		// "0" to "2". Any other name makes Parse throw.
		int buttonNo= System.Int32.Parse(buttonNumber.name);
		Purchaser .Instance.BuyIAPCoins (IAPGameConstants.consumableIAPKeys [buttonNo]);
	}

	public void buyIAP_NoAds(){
		
		Purchaser .Instance.BuyIAPNoAds (IAPGameConstants.noAdsKey);
		
	}

}

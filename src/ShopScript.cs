/*
 * Runs the ball shop. Start shows a price or "bought" label for each ball and toggles the ad
 * buttons. BuyBall spends coins through ControllerScript when the balance covers the price.
 * Otherwise it opens the buy panel, showing the shortfall and a coin pack tier. purchase later
 * buys that tier based on the shortfall saved in requiredCoins.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopScript : MonoBehaviour {

	public GameObject[] ball;
	public GameObject BuyPanel;
	public GameObject CoinsPanel;
	/// <summary>
	/// Both buttons are shown or hidden together, following AdConstants.shoudDisplayAds.
	/// </summary>
	public GameObject noadsButton,resetAdsbutton;
	public Text[] ballPrice;

	public Text Acknowledgment;
	public Text noOfCoins;
	public Text coinsRate;
	public Text CoinsNeeded;
	
	/// <summary>
	/// Set only on a failed BuyBall. purchase reads it, so purchase should follow a failed BuyBall.
	/// </summary>
	private int requiredCoins;

	public GameObject inAppWidget;



	// Use this for initialization
	void Start () {



		if(AdConstants.shoudDisplayAds())
		{
			noadsButton.SetActive(true);
			resetAdsbutton.SetActive(true);
		}
		else
		{
			noadsButton.SetActive(false);
			resetAdsbutton.SetActive(false);
		}


		for (int i =0; i< ballPrice.Length; i++) {
			// The preference "ball" plus the index is 1 once that ball is owned, and 0 or missing
			// otherwise.
			if(PlayerPrefs.GetInt("ball"+i) ==0){
				ballPrice[i].text = GameConstants.ballPrice[i].ToString();
			}else{
				ballPrice[i].text = "bought";
			}
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void BackMenuMain(){
		
		gameObject.SetActive (false);
	}

	void showAcknowledgment(){
		Acknowledgment.color = Color.white;
		Acknowledgment.text = "Counratulations! \n Buying Successfull";
	}

	void hideAcknowldgment(){
		Acknowledgment.text = string.Empty;
	}
	public void BuyBall(int i){



		// Buttons pass 1-based numbers, and the arrays and preferences use 0-based indexes.
		i--;
		
		if(PlayerPrefs.GetInt("ball"+i) == 0){
			
			// The price is deducted and ownership saved before any feedback is shown, so the
			// purchase stands even if the UI update fails.
			if(ControllerScript.getCoins() >= GameConstants.ballPrice[i]){
				ControllerScript.updateCoins(ControllerScript.getCoins() - GameConstants.ballPrice[i]);
				PlayerPrefs.SetInt("ball"+i, 1);
				PlayerPrefs.SetInt("ballPurchased", 1);
				PlayerPrefs.SetInt("selectedBall", i);

				showAcknowledgment();
				ballPrice[i].text = "Purchased";
				// hideAcknowldgment is invoked by its exact name, so renaming it breaks the reset.
				Invoke("hideAcknowldgment", 2f);
			}else{
				//dont have enough cash !
				Acknowledgment.color = Color.red;
				Acknowledgment.text = "DONT HAVE \n ENOUGH CASH!";
				BuyPanel.SetActive(true);
				// For example, a price of 500 with 350 saved coins gives 150, which falls in the
				// middle tier.
				requiredCoins =  GameConstants.ballPrice[i] - (int)PlayerPrefs.GetFloat("COINS_KEY");
				Debug.Log ("coins : "+requiredCoins);
				// The tiers are above 300, 101 to 300, and 100 or less, including zero or
				// negative.
				if(requiredCoins >300){
					CoinsNeeded.text = "Need Coins \n                       BUY";
					noOfCoins.text = "  x "+requiredCoins;
					coinsRate.text = "$2.99";
				}else if(requiredCoins>100 && requiredCoins <=300){
					CoinsNeeded.text = "Need Coins \n                       BUY";
					noOfCoins.text = "  x "+requiredCoins;
					coinsRate.text = "$1.99";
				}else if(requiredCoins <= 100){
					CoinsNeeded.text = "Need Coins \n                       BUY";
					noOfCoins.text = "  x "+requiredCoins;
					coinsRate.text = "$0.99";
				}


			}
			
		}else{
			// An owned ball is simply selected, with no charge.
			PlayerPrefs.SetInt("selectedBall", i);
		}
	}

	public void purchase(){

		// Uses the same thresholds as BuyBall, so the pack that is bought matches the tier shown
		// to the player.
		if(requiredCoins >300){
			Buy499();
		}else if(requiredCoins>100 && requiredCoins <=300){
			Buy199();
		}else if(requiredCoins <= 100){
			Buy99();
		}

	}
	
	public void CoinShop(){
		BuyPanel.SetActive (false);
		CoinsPanel.SetActive(true);



		
	}

	public void HideCoinsPanel(){
		CoinsPanel.SetActive (false);
	}



	public void noads(){
		IAPGameConstants.IAP_NoAds();
	}

	/// <summary>
	/// Buy99, Buy199 and Buy499 map to product indexes 0, 1 and 2 in IAPGameConstants.
	/// </summary>
	public void Buy99(){
		IAPGameConstants.IAPCoins(0);
	}
	public void Buy199(){
		IAPGameConstants.IAPCoins(1);

	}
	public void Buy499(){
		IAPGameConstants.IAPCoins(2);
	}

	public void backCoins(){
		
		BuyPanel.SetActive (false);
	}
	public void Restorepurchases(){
		IAPGameConstants.IAP_RestorePurchases();
	}

	public void hideAck(){

	}

}

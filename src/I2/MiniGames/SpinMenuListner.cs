/*
 * Handles the buttons of the spin mini-game menu. Each navigation button swaps in another menu
 * prefab loaded from Resources and destroys this whole menu hierarchy. When coins run short, a
 * notice shows for two seconds and then the buy panel opens. Watching a reward video grants
 * rewardVideoCoins through the mini-game controller.
 */
using UnityEngine;


namespace I2.MiniGames { 
	public class SpinMenuListner : MonoBehaviour {

		public GameObject RewardDialogue;
		public GameObject notEnoughCoins;
		public GameObject buyPanel;
		public GameObject rewardDisplayer;
		public MiniGame_Controller minigameController;

		public int rewardVideoCoins;

		/// <summary>
		/// Must be assigned before CallCoins runs, because CallCoins dereferences it without a
		/// check.
		/// </summary>
		public static SpinMenuListner share;
		// Use this for initialization
		void Start () {

			// All three overlays start hidden, so each one appears only when its handler turns it
			// on.
			RewardDialogue.gameObject.SetActive(false);
			notEnoughCoins.SetActive (false);
			buyPanel.SetActive (false);

		}


		public void UpdateCoinsLabel(){						

		}

		public static void CallCoins(){
			share.UpdateCoinsLabel();
		}
		// Update is called once per frame
		void Update () {
		
		}

		public void HomeButton ()
		{
			Instantiate(Resources.Load("Menus/MainMenu"));
			// The root object is destroyed, not just this object, so the whole menu prefab
			// instance is removed after its replacement is created.
			Destroy (transform.root.gameObject);
		}

		public void StartGameplay()
		{		
			ControllerScript.LoadMapScene();
			Destroy (transform.root.gameObject);
		}
		
		public void SpinAgain()
		{
			RewardDialogue.gameObject.SetActive(false);
		}
		
		
		
		public void BackButton()
		{
			Instantiate(Resources.Load("Menus/CustomizationMenu"));
			Destroy (transform.root.gameObject);
		}



		public void OnNotEnoughCoins(){
			notEnoughCoins.SetActive (true);
			// Invoked by name after 2 seconds, which gives the notice time to be read before
			// OpenBuyPanel replaces it.
			Invoke ("OpenBuyPanel", 2f);
		}
		void OpenBuyPanel(){
			notEnoughCoins.SetActive(false);
			buyPanel.SetActive(true);
		}

		public void EarnCoinsByVideo(){
			notEnoughCoins.SetActive (false);
			buyPanel.SetActive (false);
			// Both panels are closed before crediting the coins.
			minigameController.AddCurrency(rewardVideoCoins);
		}

	}
}

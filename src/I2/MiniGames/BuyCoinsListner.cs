/*
 * Drives a coins menu: Start finds the spin controller and spin menu by tag, and the public
 * handlers either reload the customization menu or grant the video reward, refresh the coin label
 * and destroy this menu's root.
 */
using UnityEngine;

namespace I2.MiniGames
{
	public class BuyCoinsListner : MonoBehaviour {
	public MiniGame_Controller minigameController;
		
		SpinMenuListner _SpinMenuListener;
		int rewardVideoCoins;
	// Use this for initialization
	void Start () {
		
		minigameController = GameObject.FindGameObjectWithTag("SpinController").GetComponent<MiniGame_Controller>();
		_SpinMenuListener = GameObject.FindGameObjectWithTag("SpinMenuListener").GetComponent<SpinMenuListner>();
			
		// Copied once at start; later changes to the shared value are ignored.
		rewardVideoCoins = ControllerScript.onVideoCoinsRewardForSpin;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void BackButton()
		{
		Instantiate(Resources.Load("Menus/CustomizationMenu"));
		Destroy(this.transform.root.gameObject);
		}
		
	public void EarnCoinsByVideo()
		{
			minigameController.AddCurrency(rewardVideoCoins);
			_SpinMenuListener.UpdateCoinsLabel();
			
			Destroy(this.transform.root.gameObject);
		}
	
	}
}

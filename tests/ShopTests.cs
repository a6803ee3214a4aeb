/*
 * Each test sets a coin balance, builds a default profile and opens the shop, then checks ball
 * purchases, coin packs and ad removal. Store purchases fail unless StandardPurchasingModule.paid
 * is set, so the paid test turns it on and switches it off again in a finally block, which keeps
 * the other tests unpaid.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests : HostTest
{
	static readonly string[] Profile = { "send MainMenuHandler BtnController boy", "send SelectAvatar Next", "send SelectAvatar Next2", "send MainMenuHandler BtnController mainMenu" };

	/// <summary>
	/// Coins are set before the profile and the shop open, and the method returns what the shop
	/// command yields.
	/// </summary>
	string OpenShop(float coins)
	{
		ControllerScript.updateCoins(coins);
		Do(Profile);
		return Do("send MainMenuHandler BtnController shop");
	}

	/// <summary>
	/// With 350 coins, balls 1 and 2 cost 300 together, leaving 50. The selected ball is saved as
	/// 1, so BuyBall n stores n - 1. Ball 3 costs more than 50, so ball2 stays 0 and the shortfall
	/// panel offers the 250-coin pack at $1.99. Buying the owned ball 1 again only selects it: it
	/// stores 0 and charges nothing.
	/// </summary>
	[Fact]
	public void J14_BallShopChargesSelectsAndShowsTheShortfall()
	{
		OpenShop(350);
		var output = Do("send ShopScript BuyBall 1", "send ShopScript BuyBall 2", "show");
		Assert.Equal(50, ControllerScript.getCoins());
		Assert.Equal(1, PlayerPrefs.GetInt("selectedBall"));
		Assert.Contains("Price2 \"Purchased\"", output);
		Assert.Contains("Buying Successfull", output);
		Assert.Contains("ShopBall [ball2]", output);

		output = Do("send ShopScript BuyBall 3", "show");
		Assert.Contains("NoOfCoins \"  x 250\"", output);
		Assert.Contains("CoinsRate \"$1.99\"", output);
		Assert.Equal(0, PlayerPrefs.GetInt("ball2"));

		Do("send ShopScript BuyBall 1");
		Assert.Equal(0, PlayerPrefs.GetInt("selectedBall"));
		Assert.Equal(50, ControllerScript.getCoins());
		// The panel navigation commands are only checked for not raising an exception.
		Assert.DoesNotContain("Exception", Do("send ShopScript CoinShop", "send ShopScript HideCoinsPanel", "send ShopScript backCoins", "send ShopScript BackMenuMain"));
	}

	/// <summary>
	/// While purchases are unpaid, both coin packs and the no-ads purchase report OnPurchaseFailed
	/// and never reach ProcessPurchase, so coins stay at 50 and ads still show. Restore reports
	/// that it is not supported, and Noads reads 1 afterward.
	/// </summary>
	[Fact]
	public void J15_StoreAnswersUnpaidAndRestoreIsNotSupported()
	{
		OpenShop(50);
		var output = Do("send ShopScript Buy99", "send ShopScript noads", "send ShopScript CoinShop", "send IAP_UiManager buyIAP_Coins 2", "send IAP_UiManager buyIAP_NoAds");
		Assert.Contains("OnPurchaseFailed: FAIL. Product: 'soccerkicks.100coins'", output);
		Assert.Contains("OnPurchaseFailed: FAIL. Product: 'soccerkicks.1000coins'", output);
		Assert.Contains("OnPurchaseFailed: FAIL. Product: 'soccerkicks.no_ads'", output);
		Assert.DoesNotContain("ProcessPurchase", output);
		Assert.Equal(50, ControllerScript.getCoins());
		Assert.True(ControllerScript.shouldDisplayAds());

		Assert.Contains("RestorePurchases FAIL. Not supported on this platform", Do("send ShopScript Restorepurchases"));
		Assert.Equal(1, PlayerPrefs.GetInt("Noads"));
	}

	/// <summary>
	/// The three packs credit 100, 300 and 1000 coins, so a balance of 0 becomes 100, then 400,
	/// then 1400.
	/// </summary>
	[Fact]
	public void PaidPurchasesCreditEachPackAndRemoveAds()
	{
		OpenShop(0);
		StandardPurchasingModule.paid = true;
		try
		{
			Do("send ShopScript Buy99");
			Assert.Equal(100, ControllerScript.getCoins());
			Do("send ShopScript Buy199");
			Assert.Equal(400, ControllerScript.getCoins());
			Do("send ShopScript Buy499");
			Assert.Equal(1400, ControllerScript.getCoins());
			Do("send ShopScript noads");
			Assert.False(ControllerScript.shouldDisplayAds());
		}
		finally { StandardPurchasingModule.paid = false; }
	}

	/// <summary>
	/// With no coins, the shortfall after BuyBall 1, 3 and 4 picks the $0.99, $1.99 and $2.99 pack,
	/// and purchase asks for the 100, 300 and 1000 coin product in turn. The store is unpaid, so
	/// coins and ballPurchased both stay 0.
	/// </summary>
	[Fact]
	public void ShortfallPicksThePackPriceAndPurchaseAsksForThatPack()
	{
		OpenShop(0);
		var output = Do("send ShopScript BuyBall 1", "show", "send ShopScript purchase");
		Assert.Contains("CoinsRate \"$0.99\"", output);
		Assert.Contains("Product: 'soccerkicks.100coins'", output);
		output = Do("send ShopScript BuyBall 3", "show", "send ShopScript purchase");
		Assert.Contains("CoinsRate \"$1.99\"", output);
		Assert.Contains("Product: 'soccerkicks.300coins'", output);
		output = Do("send ShopScript BuyBall 4", "show", "send ShopScript purchase");
		Assert.Contains("CoinsRate \"$2.99\"", output);
		Assert.Contains("Product: 'soccerkicks.1000coins'", output);
		Assert.Equal(0, ControllerScript.getCoins());
		Assert.Equal(0, PlayerPrefs.GetInt("ballPurchased"));
	}

	/// <summary>
	/// A successful remove-ads purchase turns ads off. After toggleDisplayAds(1) turns them back
	/// on, RestoreSuccessfull turns them off again, even with the argument x. Through the old
	/// menus' coin dialog, the 250-coin purchase adds 250 to the starting 50, giving 300.
	/// </summary>
	[Fact]
	public void IosStoreKitRemovesAdsOrCreditsTheCoinShopPack()
	{
		OpenShop(50);
		Do("send MenuListener SettingsButtonClicked", "send IOS_StoreKitManagerScript InAppSuccessfull com.realfootball.removeads");
		Assert.False(ControllerScript.shouldDisplayAds());
		ControllerScript.toggleDisplayAds(1);
		Do("send IOS_StoreKitManagerScript RestoreSuccessfull x");
		Assert.False(ControllerScript.shouldDisplayAds());

		Do("send MenuListener closeButtonClicked", "send OldMenus Open GameModeSelectionMenu", "send MenuListener EasyCoinsButtonClicked",
			"send GetCoinsDIalogScript GetCoinsButtonClicked",
			"send MenuListener Coins250ButtonClicked", "send IOS_StoreKitManagerScript InAppSuccessfull com.realfootball.coins250");
		Assert.Equal(300, ControllerScript.getCoins());
	}
}

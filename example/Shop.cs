// The host's ball shop: the main menu's shop panel and the level's shop.
using System.Linq;
using UnityEngine;

public static partial class Host
{
	/// <summary>The ball shop: the main menu's shop panel and the level's shop.</summary>
	static GameObject Shop(Transform parent)
	{
		// The panel starts inactive. The same builder serves both the main menu and the level
		// canvas.
		var shop = Obj("ShopScript", parent, "Untagged", false).AddComponent<ShopScript>();
		// Ball1 to Ball4 pair with price labels Price1 to Price4.
		shop.ball = Objs("Ball", 4, shop.transform);
		shop.ballPrice = Enumerable.Range(1, 4).Select(i => Label("Price" + i, shop.transform)).ToArray();
		shop.Acknowledgment = Label("Acknowledgment", shop.transform);
		shop.noadsButton = Obj("NoAds", shop.transform);
		shop.resetAdsbutton = Obj("RestorePurchases", shop.transform);
		shop.BuyPanel = Obj("BuyPanel", shop.transform, "Untagged", false);
		shop.CoinsNeeded = Label("CoinsNeeded", shop.BuyPanel.transform);
		shop.noOfCoins = Label("NoOfCoins", shop.BuyPanel.transform);
		shop.coinsRate = Label("CoinsRate", shop.BuyPanel.transform);
		shop.CoinsPanel = Obj("CoinsPanel", shop.transform, "Untagged", false);
		Add<IAP_UiManager>("IAP_UiManager", shop.CoinsPanel.transform);
		// The coins panel gets children named "0", "1" and "2" and also serves as inAppWidget.
		for (int i = 0; i < 3; i++) Obj(i.ToString(), shop.CoinsPanel.transform);
		shop.inAppWidget = shop.CoinsPanel;
		var ball = Add<shopRendereer>("ShopBall", shop.transform);
		ball.gameObject.AddComponent<Renderer>();
		// Five materials, ball0 to ball4, each carry a texture with the same name.
		ball.mats = Enumerable.Range(0, 5).Select(i => new Material { name = "ball" + i, mainTexture = new Texture2D { name = "ball" + i } }).ToArray();
		return shop.gameObject;
	}
}

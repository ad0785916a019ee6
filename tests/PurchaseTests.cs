using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class PurchaseTests : GameTest
{
	MyIAPManager store;
	InAppPurchased unlockAll, coins, removeAds;
	GameObject ads, promotion, topGames;

	static InAppPurchased Button (int number)
	{
		InAppPurchased button = Make ("InApp" + number).AddComponent<InAppPurchased> ();
		button.inappNumber = number;
		return button;
	}

	public PurchaseTests ()
	{
		Host.Register ("MainMenu", () => {
			Make ("AdsIds").AddComponent<AdsIds> ().purchaseIDController = new [] {
				new PurchaseID_Controller { purchaseableType = ProductType.NonConsumable, purchaseID = "com.example.unlockall" },
				new PurchaseID_Controller { purchaseableType = ProductType.Consumable, purchaseID = "com.example.coins" },
				new PurchaseID_Controller { purchaseableType = ProductType.NonConsumable, purchaseID = "com.example.removeads" }
			};
			Make ("AdMob").AddComponent<AdMob> ();
			CheckLink check = Make ("Check Links").AddComponent<CheckLink> ();
			ads = Make ("Ads");
			DontDestroy1 keep = ads.AddComponent<DontDestroy1> ();
			keep.banner = check.promotionBanner = promotion = Make ("PromotionBanner", ads, false);
			keep.topGame = topGames = Make ("TopGames", ads);
			store = Make ("MyIAPManager").AddComponent<MyIAPManager> ();
			unlockAll = Button (0);
			coins = Button (1);
			removeAds = Button (5);
		});
	}

	void MainMenu ()
	{
		Host.LoadScene ("MainMenu");
		Host.Run (2.1f);
	}

	[Fact]
	public void NothingUnlocksUnpaidAndAPaidProductUnlocksWhatItSells ()
	{
		MainMenu ();
		unlockAll.Clicked ();
		coins.Clicked ();
		removeAds.Clicked ();
		IStoreController controller = (IStoreController)typeof (MyIAPManager).GetField ("controller", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (store);
		store.ProcessPurchase (new PurchaseEventArgs (controller.products.WithID ("com.example.unlockall")));
		Assert.Equal (0, PlayerPrefs.GetInt ("RemoveAds"));
		Assert.DoesNotContain ("200 Coins Added", Host.Log);
		Assert.True (Banner ().IsLoaded && topGames.activeSelf);

		StandardPurchasingModule.TestStorePays = true;
		coins.Clicked ();
		Assert.Contains ("200 Coins Added", Host.Log);
		unlockAll.Clicked ();
		Assert.Equal (1, PlayerPrefs.GetInt ("RemoveAds"));
		Assert.True (Banner ().IsDestroyed);
		Assert.False (topGames.activeSelf);

		store.RestorePurchases ();
		Assert.Contains (Host.Log, l => l.StartsWith ("RestorePurchases FAIL. Not supported on this platform."));

		PlayerPrefs.Save ();
		Assert.Empty (Host.Exceptions);
		Host.Reset (false);
		Host.Build (() => Make ("AdMob").AddComponent<AdMob> ());
		Host.Frame ();
		Assert.DoesNotContain ("HandleInterstitialLoaded event received.", Host.Log);
	}

	[Fact]
	public void RemovingTheAdsAfterTheMenuLoadsAgainTakesDownTheKeptPromotionBannerAndStrip ()
	{
		PlayerPrefs.SetString ("CanShowPromotionBanner", "YES");
		MainMenu ();
		GameObject kept = ads, keptBanner = promotion, keptTopGames = topGames;
		Assert.True (keptBanner.activeSelf && keptTopGames.activeSelf);
		MainMenu ();
		Assert.True (ads == null && kept != null);

		StandardPurchasingModule.TestStorePays = true;
		removeAds.Clicked ();
		Assert.Contains ("Remove Ads Purchased", Host.Log);
		Assert.Equal (1, PlayerPrefs.GetInt ("RemoveAds"));
		Assert.False (keptBanner.activeSelf || keptTopGames.activeSelf);
	}
}

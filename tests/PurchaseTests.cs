using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class PurchaseTests : GameTest
{
	MyIAPManager store;
	InAppPurchased unlockAll, coins, removeAds;
	GameObject topGames;

	static BannerView Banner ()
	{
		return (BannerView)typeof (AdMob).GetField ("bannerView", BindingFlags.NonPublic | BindingFlags.Static).GetValue (null);
	}

	static InAppPurchased Button (int number)
	{
		InAppPurchased button = Make ("InApp" + number).AddComponent<InAppPurchased> ();
		button.inappNumber = number;
		return button;
	}

	public PurchaseTests ()
	{
		WatchVideo.MainMenuAds = true;
		Host.Build (() => {
			Make ("AdsIds").AddComponent<AdsIds> ().purchaseIDController = new [] {
				new PurchaseID_Controller { purchaseableType = ProductType.NonConsumable, purchaseID = "com.example.unlockall" },
				new PurchaseID_Controller { purchaseableType = ProductType.Consumable, purchaseID = "com.example.coins" },
				new PurchaseID_Controller { purchaseableType = ProductType.NonConsumable, purchaseID = "com.example.removeads" }
			};
			Make ("AdMob").AddComponent<AdMob> ();
			CheckLink check = Make ("Check Links").AddComponent<CheckLink> ();
			GameObject ads = Make ("Ads");
			DontDestroy1 keep = ads.AddComponent<DontDestroy1> ();
			keep.banner = check.promotionBanner = Make ("PromotionBanner", ads);
			keep.topGame = topGames = Make ("TopGames", ads);
			store = Make ("MyIAPManager").AddComponent<MyIAPManager> ();
			unlockAll = Button (0);
			coins = Button (1);
			removeAds = Button (5);
		});
		Host.Run (1.1f);
	}

	[Fact]
	public void NothingUnlocksUnpaidAndAPaidProductUnlocksWhatItSells ()
	{
		unlockAll.Clicked ();
		coins.Clicked ();
		IStoreController controller = (IStoreController)typeof (MyIAPManager).GetField ("controller", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (store);
		store.ProcessPurchase (new PurchaseEventArgs (controller.products.WithID ("com.example.unlockall")));
		Assert.Equal (0, PlayerPrefs.GetInt ("RemoveAds"));
		Assert.DoesNotContain ("200 Coins Added", Host.Log);
		Assert.True (Banner ().IsLoaded && topGames.activeSelf);

		StandardPurchasingModule.TestStorePays = true;
		coins.Clicked ();
		Assert.Contains ("200 Coins Added", Host.Log);
		removeAds.Clicked ();
		Assert.Contains ("Remove Ads Purchased", Host.Log);
		Assert.Equal (0, PlayerPrefs.GetInt ("RemoveAds"));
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
}

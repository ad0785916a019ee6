/*
 * Runs a main menu scene built in code through its ad setup from start to end. Scene 1 builds the
 * ad ids, the AdMob and link objects, the banner holders under Ads, a link checker and a dialog
 * handler with one button. The test checks the links and ids worked out at load and a config
 * download that fails. It then checks the dialog's timed show and hide, the interstitial events
 * logged when EndAds turns on, and that TopGames outlives a scene load.
 */
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class AdTests : GameTest
{
	GameObject promotion, moreGames, topGames, dialog, button, endAds;
	AdDialogHandler handler;

	public AdTests ()
	{
		// The identifier set here is the one the review link asserted below ends with.
		Host.SetIdentifier ("com.example.mothercare");
		Host.Register ("MainMenu", () => {
			MainCamera ();
			AdsIds ids = Make ("AdsIds").AddComponent<AdsIds> ();
			ids.Account = AccountTypePrivacyPolicy.RPS;
			ids.AccountType = AccountName.TikTokIOS;
			ids.adMobBanner = "banner-id";
			ids.unityAdsId = "unity-id";
			Make ("AdMob").AddComponent<AdMob> ();
			Make ("GetLink").AddComponent<GetLink> ();
			GameObject ads = Make ("Ads");
			DontDestroy1 keep = ads.AddComponent<DontDestroy1> ();
			// PromotionBanner and TopGames are children of Ads, which carries DontDestroy1; the
			// last assertion finds TopGames again after scene 2 loads.
			keep.banner = promotion = Make ("PromotionBanner", ads);
			keep.topGame = topGames = Make ("TopGames", ads);
			CheckLink check = Make ("Check Links").AddComponent<CheckLink> ();
			check.promotionBanner = promotion;
			// MoreGames starts inactive, and the test expects it to stay inactive after the server
			// cannot be reached.
			check.moreGames = moreGames = Make ("MoreGames", null, false);
			handler = Make ("AdDialogHandler").AddComponent<AdDialogHandler> ();
			button = Make ("Button");
			button.AddComponent<BoxCollider2D> ();
			button.AddComponent<tk2dButton> ();
			handler.Buttons = new [] { button };
			handler.mainBanner = promotion;
			handler.adDialog = dialog = Make ("AdDialog", null, false);
			Make ("Panel", dialog);
			endAds = Make ("EndAds", null, false);
			endAds.AddComponent<ChartBoostGeneric> ();
		});
	}

	[Fact]
	public void TheAdsAreSetUpAndTheAdMobBannerServesWhenTheServerCannotBeHad ()
	{
		// A stored image link that the failed download must leave as it is, checked after the run.
		PlayerPrefs.SetString ("Image1Url", "kept");
		Host.LoadScene (1);
		Assert.Equal ("https://policies.example/privacy-policy-2/", AdsIds.PrivacyPolicy);
		Assert.Equal ("https://config.example/account-1-ios.plist", GetLink.mainServerUrl);
		Assert.Equal ("market://details?id=com.example.mothercare", AdsIds.reviewUrl);
		Assert.Equal ("unity-id", UnityEngine.Advertisements.Advertisement.GameId);
		// Points the config download at a file URI in the temp folder that does not exist, so the
		// request made on the next frame fails.
		GetLink.mainServerUrl = new System.Uri (Path.Combine (Path.GetTempPath (), "no-such-config.plist")).AbsoluteUri;
		Host.Frame ();
		System.Threading.Thread.Sleep (200); // the failing download is over by now
		Assert.Contains ("HandleInterstitialLoaded event received.", Host.Log);

		// After 1.1 seconds of scene time the promotion flag is stored as NO and neither the
		// promotion nor the more-games object shows.
		Host.Run (1.1f);
		Assert.Equal ("NO", PlayerPrefs.GetString ("CanShowPromotionBanner"));
		Assert.Equal ("kept", PlayerPrefs.GetString ("Image1Url"));
		Assert.True (Banner ().IsLoaded);
		Assert.False (promotion.activeSelf);
		Assert.False (moreGames.activeSelf);

		// Showing the dialog disables both the collider and the tk2dButton of the listed button at
		// once. The dialog itself only appears between 0.4 and 0.6 seconds later, and by then the
		// AdMob banner is hidden.
		handler.ShowAdDialogHelper ();
		Assert.False (button.GetComponent<BoxCollider2D> ().enabled || button.GetComponent<tk2dButton> ().enabled);
		Host.Run (0.4f);
		Assert.False (dialog.activeSelf);
		Host.Run (0.2f);
		Assert.True (dialog.activeSelf && Banner ().IsHidden);
		BannerView hidden = Banner ();
		// Hiding turns the button back on at once; within 0.6 seconds the dialog is gone and the
		// hidden banner is destroyed and replaced by a new one that is loaded and visible.
		handler.HideAdDialogHelper ();
		Assert.True (button.GetComponent<BoxCollider2D> ().enabled && button.GetComponent<tk2dButton> ().enabled);
		Host.Run (0.6f);
		Assert.False (dialog.activeSelf);
		Assert.True (Banner () != hidden && Banner ().IsLoaded && !Banner ().IsHidden && hidden.IsDestroyed);

		Host.Log.Clear ();
		// The log was cleared first, so activating EndAds must log exactly an interstitial open,
		// close and reload, in that order.
		endAds.SetActive (true);
		Assert.Equal (new [] { "HandleInterstitialOpened event received", "HandleInterstitialClosed event received", "HandleInterstitialLoaded event received." }, Host.Log);

		Host.LoadScene (2);
		Assert.Same (topGames, GameObject.Find ("TopGames"));
	}
}

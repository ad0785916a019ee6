/*
 * Static wrapper around the Google Mobile Ads banner and interstitial. AdsIds.Awake writes the
 * ids, size and position. Start runs later, since scene objects get Awake before any Start, and
 * maps the enums onto AdSize and AdPosition. Start then preloads an interstitial unless ads were
 * removed. IsInterstitialReady and ShowInterstitial keep one interstitial loading ahead of use.
 * The event handlers only log.
 */
using UnityEngine;
using GoogleMobileAds.Api;
/// <summary>
/// Class to Control Ad Mob .
/// </summary>
public class AdMob : MonoBehaviour
{
	#region private variables

	/// <summary>
	/// One banner and one interstitial at a time for the whole app, reached only through the static
	/// methods.
	/// </summary>
	private static BannerView bannerView;
	private static InterstitialAd interstitial;

	public static string bannerID;
	public static string interstitialID;

	public static BannerSize bannerSize;
	public static BannerPosition bannerPosition;
	static AdSize adSize;
	static AdPosition adPosition;

	#endregion

	#region Messages Getter Setter

	static string outputMessage = string.Empty;

	public static string OutputMessage
	{
		set { outputMessage = value; }
	}

	#endregion

	#region monobehaviour callbacks

	// Use this for initialization
	void Start()
	{
		// Keeps this object alive across scene loads.
		DontDestroyOnLoad(this.gameObject);

		// A value with no case leaves adPosition as it was.
		switch (bannerPosition)
		{
			case BannerPosition.Bottom:
				adPosition = AdPosition.Bottom;
				break;
			case BannerPosition.Top:
				adPosition = AdPosition.Top;
				break;
			case BannerPosition.TopLeft:
				adPosition = AdPosition.TopLeft;
				break;
			case BannerPosition.TopRight:
				adPosition = AdPosition.TopRight;
				break;
			case BannerPosition.BottomLeft:
				adPosition = AdPosition.BottomLeft;
				break;
			case BannerPosition.BottomRight:
				adPosition = AdPosition.BottomRight;
				break;
			case BannerPosition.Center:
				adPosition = AdPosition.Center;
				break;
		}

		// As above, an unmatched size leaves adSize unchanged.
		switch (bannerSize)
		{
			case BannerSize.Banner:
				adSize = AdSize.Banner;
				break;
			case BannerSize.SmartBanner:
				adSize = AdSize.SmartBanner;
				break;
			case BannerSize.MediumRectangle:
				adSize = AdSize.MediumRectangle;
				break;
			case BannerSize.IABBanner:
				adSize = AdSize.IABBanner;
				break;
			case BannerSize.Leaderboard:
				adSize = AdSize.Leaderboard;
				break;
		}
	

		// GetInt returns 0 for a missing key, so a fresh install preloads an interstitial.
		// Data.UnlockAllPurchased stores 1, and from the next launch none is requested.
		if (PlayerPrefs.GetInt("RemoveAds")==0)
		{
			RequestInterstitial();
		}
		
			
	}

	void Update()
	{
	}
	
	#endregion

	#region Banner Ad Functions

	/// <summary>
	/// Function to request Banner .
	/// </summary>
	public static void RequestBanner()
	{
		// Call only after Start has mapped size and position. Each call destroys the stored view
		// and replaces it, and HideBanner and DestroyBanner act only on the latest one.
		if (bannerView != null)
			bannerView.Destroy();
		bannerView = new BannerView(bannerID, adSize, adPosition);

		bannerView.OnAdLoaded += HandleAdLoaded;
		bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
		bannerView.OnAdOpening += HandleAdOpened;
		bannerView.OnAdClosed += HandleAdClosed;
		bannerView.OnAdLeavingApplication += HandleAdLeftApplication;

		// Loading is asynchronous; success or failure arrives only through the handlers below,
		// which just log.
		bannerView.LoadAd(createAdRequest());
	}

	#endregion

	#region Banner Events

	static void HandleAdLoaded(object sender, System.EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}

	static void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}

	static void HandleAdOpened(object sender, System.EventArgs args)
	{
		print("HandleAdOpened event received");

	}

	static void HandleAdClosing(object sender, System.EventArgs args)
	{
		print("HandleAdClosing event received");

	}

	static void HandleAdClosed(object sender, System.EventArgs args)
	{
		print("HandleAdClosed event received");

	}

	static void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleAdLeftApplication event received");

	}
	#endregion

	#region Interstitial Ad Functions
	/// <summary>
	/// Request Interstitial .
	/// </summary>
	private static void RequestInterstitial(){
		// Each call builds a new ad and overwrites the field; the earlier one keeps its own
		// handlers.
		interstitial = new InterstitialAd(interstitialID);
		// Called when an ad request has successfully loaded.
		interstitial.OnAdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;

		// Called when an ad is shown.
		interstitial.OnAdOpening += HandleInterstitialOpened;
		// Called when the ad is closed.
		interstitial.OnAdClosed += HandleInterstitialClosed;
		// Called when the ad click caused the user to leave the application.
		interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;

		interstitial.LoadAd(createAdRequest());
	}
	#endregion

	#region Interstitial Events

	static void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}

	static void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}

	static void HandleInterstitialOpened(object sender, System.EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}

	static void HandleInterstitialClosing(object sender, System.EventArgs args)
	{
		print("HandleInterstitialClosing event received");

	}

	static void HandleInterstitialClosed(object sender, System.EventArgs args)
	{
		print("HandleInterstitialClosed event received");

	}

	static void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");

	}
	#endregion

	#region AdRequest
	private static AdRequest createAdRequest()
	{
		// A plain request with no extra targeting, shared by banners and interstitials.
		return new AdRequest.Builder().Build();	
	}
	#endregion

	#region Show Ads Functions

	public static bool IsInterstitialReady()
	{
		// Expects an interstitial to exist, which Start creates only when RemoveAds is 0.
		if(interstitial.IsLoaded())
		{
			return true;
		}
		else
		{
			// Not loaded yet: starts a fresh request and reports false, so the caller must ask
			// again later.
			RequestInterstitial();
			return false;
		}	
	}

	public static void ShowInterstitial()
	{
		// Callers are expected to check IsInterstitialReady first. After showing, a new request
		// starts at once so the next call has one loading.
		interstitial.Show();

		RequestInterstitial();
	}

	#endregion

	#region Destroy Baner

	public static void HideBanner()
	{
		if (bannerView != null)
			bannerView.Hide();
	}

	public static void DestroyBanner()
	{
		// Called from Data.UnlockAllPurchased when the promotion banner is not in use.
		bannerView.Destroy();
	}

	#endregion
}

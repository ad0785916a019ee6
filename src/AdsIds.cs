/*
 * Holds the inspector-set ad, store and purchase settings and copies them into static fields of
 * other classes. It does this in Awake so those classes see the values in their Start. OnValidate
 * pushes the Chartboost id and signature into its settings whenever the inspector values change in
 * the editor. Awake also picks a privacy policy link and a config server URL from the two account
 * enums. It starts Unity Ads and builds the store and review links from the application
 * identifier.
 */
using UnityEngine;
using ChartboostSDK;
public class AdsIds : MonoBehaviour {



	public BannerPosition bannerPosition;
	public BannerSize bannerSize;

	public string chartboostId;
	public string chartboostSignature;
	public string adMobBanner;
	public string adMobInterstitial;
	public string vungleId;
	public string vunglePlacementId;
	public static string applovinSdkKey;
	public string unityAdsId;
	public static string appId;
	public static string PrivacyPolicy;
	public static string reviewUrl;
	public string moreGamesPlayStore;
	public static string moreGames;
	public PurchaseID_Controller[] purchaseIDController;
	public AccountName AccountType;
	public AccountTypePrivacyPolicy Account;
	public ResolutionType ResolutionTypeName;

	void OnValidate()
	{
		ChartboostSDK.CBSettings.setAppId(chartboostId,chartboostSignature);

	}


	// Use this for initialization
	void Awake () {
		applovinSdkKey = "YOUR_APPLOVIN_SDK_KEY";

		// An account with no case leaves PrivacyPolicy unchanged.
		switch(Account)
		{
		case AccountTypePrivacyPolicy.OKA :
			PrivacyPolicy="https://policies.example/privacy-policy-1/";
			break;
		case AccountTypePrivacyPolicy.RPS:
			PrivacyPolicy="https://policies.example/privacy-policy-2/";
			break;
		case AccountTypePrivacyPolicy.TikTok :
			PrivacyPolicy="https://policies.example/privacy-policy-3/";
			break;

		}
		GetLink.ResolutionTypeName = ResolutionTypeName;

		// Each account picks its own config file for GetLink; an unlisted one keeps the previous
		// URL.
		switch(AccountType)
		{
		case AccountName.TiKTokAndroid :
			//URL of AccountType will be set here

			GetLink.mainServerUrl="https://config.example/account-1-android.plist";

			break;

		case AccountName.RPSAndroid :
			//URL of AccountType will be set here

			GetLink.mainServerUrl = "https://config.example/account-2-android.plist";
			break;


		case AccountName.TikTokIOS :

			//URL of AccountType will be set here

			GetLink.mainServerUrl = "https://config.example/account-1-ios.plist";
			break;

		case AccountName.RPSIOS :
			//URL of AccountType will be set here

			GetLink.mainServerUrl = "https://config.example/account-2-ios.plist";
			break;
		}
		AdMob.bannerPosition = bannerPosition;
		AdMob.bannerSize = bannerSize;

		// The second argument turns test mode off.
		UnityEngine.Advertisements.Advertisement.Initialize(unityAdsId, false);
		MyIAPManager.purchaseIDController = purchaseIDController;
		//AdMob Ids
		AdMob.bannerID = adMobBanner;
		AdMob.interstitialID = adMobInterstitial;
		//Vungle Ids
		VungleScript.key = vungleId;
		VungleScript.vunglePlacementID = vunglePlacementId;
		//AppLovin Ids
		Lovin.sdkKey = applovinSdkKey;
		//More Games URLs
		appId = "https://play.google.com/store/apps/details?id=" + Application.identifier;
		reviewUrl = "market://details?id=" + Application.identifier;
		moreGames = moreGamesPlayStore;
	}


	// Update is called once per frame
	void Update () {
	
	}
}

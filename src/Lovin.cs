using UnityEngine;

public class Lovin : MonoBehaviour
{

	public static string sdkKey;
	public static bool rewardedAd, simpleAd;
	void Awake()
	{
	}
	// Use this for initialization
	void Start()
	{
		DontDestroyOnLoad (this.gameObject);
		// The key must be set before InitializeSdk, and it comes from AdsIds.Awake.
		AppLovin.SetSdkKey (sdkKey);
		AppLovin.InitializeSdk ();
		AppLovin.LoadRewardedInterstitial ();
		// Set the listener
		AppLovin.SetUnityAdListener (gameObject.name);

		AppLovin.PreloadInterstitial ();

	}

	void onAppLovinEventReceived (string ev)
	{
		if (ev.Contains ("REWARDAPPROVEDINFO"))
		{
			PlayerPrefs.SetString("a","rewarded ad is called");
			// The format is "REWARDAPPROVEDINFO|CURRENCY_AMOUNT|CURRENCY_NAME
			char[] delimiters = new char[] { '|' };
			// For "REWARDAPPROVEDINFO|5|coins", parts[1] is "5" and parts[2] is "coins".
			// double.Parse uses the current culture and throws on non-numeric text.
			string[] parts = ev.Split(delimiters);
			double revenue = double.Parse(parts[1]); // The currency amount the user just earned
			string revenueCurrency = parts[2]; // The currency name of the currency the user just earned
			//reward user..
			Data.RewardedAdWatched ();
			AppLovin.LoadRewardedInterstitial ();
		}
		if (string.Equals (ev, "DISPLAYEDINTER") ||string.Equals (ev, "VIDEOBEGAN")) {
			AppController.adShowing = false;
			// Gameplay and audio pause while the ad is displayed and resume on the matching hidden
			// or stopped event.
			Time.timeScale = 0;
			AudioListener.volume = 0;
		}
		if (string.Equals (ev, "HIDDENINTER") || string.Equals (ev, "VIDEOSTOPPED")) {
			AppController.adShowing = true;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}
		if(string.Equals(ev,"LOADEDINTER"))
		{
		}
		// Only the rewarded ad is reloaded on a failed load.
		if(string.Equals(ev,"LOADFAILED"))
		{
			//load ad again.
			AppLovin.LoadRewardedInterstitial ();

		}
	}
	// Update is called once per frame
	void Update()
	{
		
	}
}

using UnityEngine;

/// <summary>
/// Shows AppLovin's rewarded video that pays a replay (MiniGame sends ShowRewardedAd); with none
/// loaded it flags that no video is available.
/// </summary>
public class WatchVideo : MonoBehaviour
{
	public static bool MainMenuAds = true;

	void ShowRewardedAd ()
	{
		if (AppLovin.IsIncentInterstitialReady ()) {
			AppLovin.ShowRewardedInterstitial ();
		} else {
			NoVideoAvailable.videoNotAvailable = true;
		}
	}
}

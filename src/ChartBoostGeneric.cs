using UnityEngine;

/// <summary>
/// The end-of-game ad caller: once turned on, and ads not removed, it shows AdMob's interstitial
/// when one is ready.
/// </summary>
public class ChartBoostGeneric : MonoBehaviour
{
	void OnEnable ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1 && AdMob.IsInterstitialReady ()) {
			AdMob.ShowInterstitial ();
		}
	}
}

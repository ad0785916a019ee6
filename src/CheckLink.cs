/*
 * One second after start, unless ads are removed, chooses between the promotion banner and an
 * AdMob banner from the stored flags. It also shows moreGames in scene index 1 when promotion
 * icons are allowed.
 */
using UnityEngine;

public class CheckLink : MonoBehaviour
{
	public GameObject moreGames;
	public GameObject promotionBanner;

	void Start ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			Invoke ("CheckNow", 1);
		}
	}

	void CheckNow ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			if (PlayerPrefs.GetInt ("RemoveAds") == 0) {

				if (PlayerPrefs.GetString ("CanShowPromotionBanner") == "YES") {
					AdMob.HideBanner ();
					// AdMob is hidden first, and the promotion banner appears one second later.
					Invoke ("ShowPromotionBanner", 1);
				} else {
					AdMob.RequestBanner ();
					promotionBanner.SetActive (false);
				}
				if (PlayerPrefs.GetString ("CanshowPromotionIcons") == "YES") {
			
					if (Application.loadedLevel == 1) {
						moreGames.SetActive (true);
					}
				}
			}

		}
	}

	void ShowPromotionBanner ()
	{
		promotionBanner.SetActive (true);
	}

	// Update is called once per frame
	void Update ()
	{
	}
}

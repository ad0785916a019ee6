/*
 * Rotates between two promotion banners, downloading the image for the current index on enable and
 * every ten seconds, and opens that banner's store link on Clicked. ChangeIcon advances the static
 * currentBanner, Links records in sameNumber which banner points to this app, and DownloadImage
 * then steers away from that banner. When SwapBanners is YES, a counter flips
 * CanShowPromotionBanner every five changes and asks the Check Links object to rerun CheckNow.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MoreGamesBanner : MonoBehaviour
{
	public ResolutionType ResolutionTypeName;

	/// <summary>
	/// Static, so every instance shares one banner index, which cycles 1, 2, 1 and so on.
	/// </summary>
	static int currentBanner = 0;
	int sameNumber;
	int count;
	float changeIconTimer = 10;
	float timer;

	public Image bottomBannerImage;
	public Image dialogBannerImage;
	string swapable = "NO";
	WWW www;
	bool same;

	void Awake ()
	{

	}

	// Use this for initialization
	void OnEnable ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			swapable = PlayerPrefs.GetString ("SwapBanners");
		
			ChangeIcon ();
		}
	}
	// Update is called once per frame
	void Update ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			timer += Time.deltaTime;
			if (timer >= changeIconTimer) {
				timer = 0;
				ChangeIcon ();
			}
		}
	}

	void ChangeIcon ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			// The count >= 5 test keeps the cycle running after the flag turns NO, so the counter
			// can reach 10 and turn the flag back on.
			if (PlayerPrefs.GetString ("CanShowPromotionBanner") == "YES" || count >= 5) {
				if (swapable == "YES") {
					count++;
					// With swapping on, calls 1 to 4 only count, call 5 sets the flag to NO, calls
					// 6 to 9 go on through count >= 5, and call 10 sets it to YES and resets the
					// count to 0. An object named "Check Links" must exist.
					if (count == 5) {

						PlayerPrefs.SetString ("CanShowPromotionBanner", "NO");
						GameObject.Find ("Check Links").GetComponent<CheckLink> ().SendMessage ("CheckNow");
					}
					if (count == 10) {
						PlayerPrefs.SetString ("CanShowPromotionBanner", "YES");
						count = 0;
						GameObject.Find ("Check Links").GetComponent<CheckLink> ().SendMessage ("CheckNow");

					}
				}
				// Starting from 0, the first call gives 1. After that, 1 goes to 2 and 2 wraps
				// back to 1.
				if (currentBanner < 2) {
					currentBanner++;
				} else {
					currentBanner = 1;
				}
				Links ("Banner", 2, "StoreUrl");
				switch (ResolutionTypeName) {
				case ResolutionType.Portrait:
					DownloadImage ("PortraitBottomBanner", "ImageUrl", bottomBannerImage);
					DownloadImage ("PortraitDialgueBanner", "ImageUrl", dialogBannerImage);
					break;
				case ResolutionType.LandScape:
					DownloadImage ("LandScapeBanner", "ImageUrl", bottomBannerImage);
					DownloadImage ("LandScapeBanner", "ImageUrl", dialogBannerImage);
					break;
				}
			}
		}
	}

	public void Clicked ()
	{
		Application.OpenURL ((PlayerPrefs.GetString ("Banner" + currentBanner + "StoreUrl")));
	}

	void DownloadImage (string before, string after, Image img)
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
		

			string url;
			// When sameNumber is 1 it forces banner 2, and when it is 2 it forces banner 1. Either
			// way currentBanner is overwritten so that Clicked opens the banner shown. When it is
			// 0, the rotating index is kept.
			if (sameNumber == 1) {
				url = before + 2 + after;
				currentBanner = 2;
			} else if (sameNumber == 2) {
				url = before + 1 + after;
				currentBanner = 1;
			} else {
				url = before + currentBanner + after;
			

			}
			url = PlayerPrefs.GetString (url);
			StartCoroutine (downloadImg (url, img));

		}
	}

	/// <summary>
	/// Sets sameNumber to the last numbered store URL that equals AdsIds.appId. A value set earlier
	/// stays when nothing matches.
	/// </summary>
	void Links (string before, int count, string after)
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			for (int i = 1; i <= count; i++) {
				if (PlayerPrefs.GetString (before + i + after) == AdsIds.appId) {
					sameNumber = i;

				}
			}
		}
	}

	IEnumerator downloadImg (string url, Image img)
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			WWW www = new WWW (url);
			yield return www;
			// A failed download keeps the banner that is shown.
			if (!string.IsNullOrEmpty (www.error)) {
				www.Dispose ();
				yield break;
			}
			Texture2D texture = new Texture2D (1, 1);
			www.LoadImageIntoTexture (texture);
			www.Dispose ();
			// The last download's sprite and texture are released as the new ones replace them.
			if (img.overrideSprite != null) {
				Destroy (img.overrideSprite.texture);
				Destroy (img.overrideSprite);
			}
			Sprite image = Sprite.Create (texture, new Rect (0, 0, texture.width, texture.height), new Vector2 (0.5f, 0.5f));
			img.overrideSprite = image;
		}
	}
}

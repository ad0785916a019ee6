/*
 * Loads the promotion image for one dialog slot, chosen by itemNumber, and opens that slot's store
 * link when the image is tapped. Start calls ChangeIcon once, unless ads are removed, and only
 * when promotion icons are allowed. ChangeIcon sets the same flag that ImageClicked later reads,
 * so the image and the link come from the same slot.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class DialogueBanners : MonoBehaviour
{

	public int itemNumber;
	public Image myBanner;
	WWW www;
	bool same;

	void Awake ()
	{
		
	}

	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			ChangeIcon ();
		}
	}
	// Update is called once per frame
	void Update ()
	{
		
	}

	void ChangeIcon ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			if (PlayerPrefs.GetString ("CanshowPromotionIcons") == "YES") {
				same = false;
				// When this slot's store URL equals this app's id, slot 7 replaces it for both the
				// image and the link.
				if ((PlayerPrefs.GetString ("Dialog" + itemNumber + "BannerStoreUrl")) == AdsIds.appId) {
					same = true;

				}
				if (!same) {
					StartCoroutine (downloadImg (PlayerPrefs.GetString ("Dialog" + itemNumber + "BannerImageUrl")));
				} else {

					StartCoroutine (downloadImg (PlayerPrefs.GetString ("Dialog7BannerImageUrl")));
				}
			}
		}
	}

	public void ImageClicked ()
	{
		if (!same) {
			Application.OpenURL (PlayerPrefs.GetString ("Dialog" + itemNumber + "BannerStoreUrl"));
		} else {

			Application.OpenURL (PlayerPrefs.GetString ("Dialog7BannerStoreUrl"));
		}
	}

	IEnumerator downloadImg (string url)
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			Texture2D texture = new Texture2D (1, 1);
			WWW www = new WWW (url);
			yield return www;
			// A failed download leaves the banner as it is.
			if (!string.IsNullOrEmpty (www.error))
				yield break;
			// LoadImageIntoTexture resizes the 1x1 texture to the downloaded image, and the sprite
			// covers all of it with a centred pivot.
			www.LoadImageIntoTexture (texture);
			Sprite image = Sprite.Create (texture, new Rect (0, 0, texture.width, texture.height), new Vector2 (0.5f, 0.5f));
			myBanner.overrideSprite = image;
		}
		
	}
}

/*
 * Cycles a promotion icon through slots 1 to 6, loading a new image on enable and every twelve
 * seconds while promotion icons are allowed and ads are not removed. ChangeIcon advances the
 * static currentIcon and picks the image URL. downloadImg then swaps the sprite on the Image that
 * OnEnable found on promotionImage.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class MoreGamesForMenu : MonoBehaviour
{
	static int currentIcon = 0;
	float changeIconTimer = 12;
	float timer;

	public GameObject promotionImage;
	Image render;
	WWW www;
	bool same;

	void Awake ()
	{

	}

	// Use this for initialization
	void OnEnable ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			// render is assigned only here, under the same RemoveAds check that guards the later
			// calls.
			render = promotionImage.GetComponent<Image> ();
		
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
		if (PlayerPrefs.GetString ("CanshowPromotionIcons") == "YES" && PlayerPrefs.GetInt ("RemoveAds") != 1) {
			same = false;
			// From 0 the sequence runs 1, 2 through 6 and then back to 1. Counting never reaches
			// slot 7.
			if (currentIcon < 6) {
				currentIcon++;
			} else {
				currentIcon = 1;
			}

			// A slot whose store URL is this app's own id shows Image7Url instead.
			if ((PlayerPrefs.GetString ("Dialog" + currentIcon + "BannerStoreUrl")) == AdsIds.appId) {
				same = true;
				Debug.Log ("Caught Same");

			}
			if (!same) {
				StartCoroutine (downloadImg (PlayerPrefs.GetString ("Image" + currentIcon + "Url")));
			} else {
				Debug.Log ("Get Image 7");
				StartCoroutine (downloadImg (PlayerPrefs.GetString ("Image7Url")));
			}
		}
	}

	IEnumerator downloadImg (string url)
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			WWW www = new WWW (url);
			yield return www;
			// A failed download keeps the icon that is shown.
			if (!string.IsNullOrEmpty (www.error)) {
				www.Dispose ();
				yield break;
			}
			Texture2D texture = new Texture2D (1, 1);
			www.LoadImageIntoTexture (texture);
			www.Dispose ();
			// The last download's sprite and texture are released as the new ones replace them.
			if (render.overrideSprite != null) {
				Destroy (render.overrideSprite.texture);
				Destroy (render.overrideSprite);
			}
			Sprite image = Sprite.Create (texture, new Rect (0, 0, texture.width, texture.height), new Vector2 (0.5f, 0.5f));
			render.overrideSprite = image;
		}
		
	}
}

/*
 * Downloads a property-list style document from mainServerUrl once at start and copies selected
 * entries into PlayerPrefs, where the banner and icon scripts read them. Start first resets the
 * three promotion flags to NO, so promotion stays off when there is no connection, when ads are
 * removed or when the download fails. On success, manipulateXMLString turns the text into a
 * key/value dictionary, and Links copies groups of numbered keys. The object is kept across scene
 * loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GetLink : MonoBehaviour
{
	public static ResolutionType ResolutionTypeName;
	WWW www;
	public static string mainServerUrl ;
	public static string myRatingUrl;
	Dictionary <string, string> ratingDictionary = new Dictionary <string, string> ();

	void Start ()
	{
		DontDestroyOnLoad (gameObject);

		PlayerPrefs.SetString ("CanshowPromotionIcons", "NO");
		PlayerPrefs.SetString ("CanShowPromotionBanner", "NO");
		PlayerPrefs.SetString ("SwapBanners", "NO");
	
		if (Application.internetReachability == NetworkReachability.NotReachable) {

			if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
				Debug.Log ("Error. Check internet connection!");
			}
		} else {
			Debug.Log ("internet connection is available : " + mainServerUrl);
			
			if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
				StartCoroutine (GetUrl (mainServerUrl));
			}
		}
	}

	IEnumerator GetUrl (string url)
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			www = new WWW (url);
			yield return www;

			if (string.IsNullOrEmpty (www.error)) {
				ratingDictionary = manipulateXMLString (www.text);
				// Every key read here must exist in the document. A missing one throws
				// KeyNotFoundException and ends the coroutine before the later keys are copied.
				PlayerPrefs.SetString ("SwapBanners", ratingDictionary ["SwapBanners"]);
				PlayerPrefs.SetString ("CanshowPromotionIcons", ratingDictionary ["CanshowPromotionIcons"]);
				PlayerPrefs.SetString ("CanShowPromotionBanner", ratingDictionary ["CanShowPromotionBanner"]);

				// ResolutionTypeName is static and must be set before the download completes. Only
				// the portrait case copies two image groups.
				switch (ResolutionTypeName) {
				case ResolutionType.Portrait:
				
					Links ("PortraitBottomBanner", 2, "ImageUrl");
					Links ("PortraitDialgueBanner", 2, "ImageUrl");
					break;
				
				case ResolutionType.LandScape:
				
					Links ("LandScapeBanner", 2, "ImageUrl");
					
					break;

				}
				Links ("Banner", 2, "StoreUrl");
				Links ("Image", 7, "Url");
				Links ("Dialog", 7, "BannerImageUrl");
				Links ("Dialog", 7, "BannerStoreUrl");
			}
		}
	}

	/// <summary>
	/// Copies the keys before+i+after for i from 1 to count. For example, Links("Image", 7, "Url")
	/// copies Image1Url through Image7Url.
	/// </summary>
	void Links (string before, int count, string after)
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			for (int i = 1; i <= count; i++) {
				PlayerPrefs.SetString (before + i + after, ratingDictionary [before + i + after]);
			}
		}
	}

	Dictionary<string,string> manipulateXMLString (string xmlFile)
	{

		List<string> key = new List<string> ();
		List<string> value = new List<string> ();
		Dictionary<string,string> myDictionary = new Dictionary<string, string> ();


		string tempKey = string.Empty;
		string tempValue = string.Empty;

		// Splitting on opening tags leaves each piece as its content followed by a closing tag.
		// For example, "<key>SwapBanners</key><string>YES</string>" splits into "",
		// "SwapBanners</key>" and "YES</string>".
		string[] rows = xmlFile.Split (new string[]{ "<key>", "<string>", "<integer>" }, System.StringSplitOptions.None);

		foreach (string row in rows) {

			//ADD THE KEY
			if (row.Contains ("</key>")) {
				tempKey = row.Replace ("</key>", string.Empty);
				tempKey = tempKey.Trim ();
				key.Add (tempKey);
			}	
			//ADD THE VALUE
			if (row.Contains ("</string>")) {
				// The last value of a dict also carries </dict>, so only the text before the first
				// closing tag is kept. A value is added only when some text comes before that tag.
				if (row.Contains ("</dict>")) {
					int posit = row.IndexOf ("</");
					string mm = row;
					if (posit > 0) {
						mm = mm.Substring (0, posit);
						mm = mm.Trim ();
						value.Add (mm);
					}
				} else {
					tempValue = row.Replace ("</string>", string.Empty);
					tempValue = tempValue.Trim ();
					value.Add (tempValue);
				}

			} else if (row.Contains ("</integer>")) {

				if (row.Contains ("</dict>")) {
					int posit = row.IndexOf ("</");
					string mm = row;
					if (posit > 0) {
						mm = mm.Substring (0, posit);
						mm = mm.Trim ();
						value.Add (mm);
					}
				} else {
					tempValue = row.Replace ("</integer>", string.Empty);
					tempValue = tempValue.Trim ();
					value.Add (tempValue);
				}
			}
		}
		// Keys and values are paired by position. A duplicate key makes Add throw, and more keys
		// than values runs out of range.
		for (int i = 0; i < key.Count; i++) {
			myDictionary.Add (key [i], value [i]);
		}
		
		return myDictionary;
	}

}

/*
 * Static callbacks that the purchase and ad code calls when content is bought or a rewarded ad
 * finishes.
 */
using UnityEngine;

public class Data : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (this.gameObject);
	}
	public static void CoinsAddition(int coins)
	{
        Debug.Log(coins + " Coins Added");

    }

	public static void UnlockAllPurchased()
	{
		PlayerPrefs.SetInt("RemoveAds", 1);
		// Only the exact string "YES" takes the first branch. Otherwise the AdMob banner is
		// destroyed. Both branches also call TopGameDestory.
		if (PlayerPrefs.GetString("CanShowPromotionBanner") == "YES") {
			Debug.Log("cross");
			DontDestroy1.BannerHide ();
			DontDestroy1.TopGameDestory ();

		} else {
			AdMob.DestroyBanner ();
			DontDestroy1.TopGameDestory ();
		}

		Debug.Log ("Unlock All Purchased");
	}

	public static void RemoveAdsPurchased()
	{

		Debug.Log("Remove Ads Purchased");
		UnlockAllPurchased ();
	}

	public static void RewardedAdWatched()
	{
		Debug.Log("Reward Received");
		// Sends "VideoWatched" to the object whose name was stored under "ObjectToFind"; Find
		// returns null if no such object exists.
		GameObject.Find (PlayerPrefs.GetString ("ObjectToFind")).SendMessage("VideoWatched");
	}

	// Update is called once per frame
	void Update () {
	
	}
}

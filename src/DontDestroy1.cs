using UnityEngine;

public class DontDestroy1 : MonoBehaviour {
	public GameObject banner;
	public static GameObject bannerBase;
	public GameObject topGame;
	public static GameObject top_Game;
	
	void Awake ()
	{
		// The first copy consumes the WatchVideo.MainMenuAds flag and is kept across scene loads;
		// a later copy is destroyed at the end of the frame and leaves the statics to the kept one.
		if (WatchVideo.MainMenuAds) {
			WatchVideo.MainMenuAds = false;
		} else {
			Destroy (gameObject);
			return;
		}

		if (topGame) {
			top_Game = topGame;
		}
		if (banner) {
			bannerBase = banner;
		}
		DontDestroyOnLoad (gameObject);
	}

	void Update ()
	{
		
	}

	public static void TopGameDestory ()
	{
			top_Game.SetActive(false);
	}
	
	public static void BannerHide() {
			bannerBase.SetActive(false);
		
	}
}

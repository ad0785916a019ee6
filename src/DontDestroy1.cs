using UnityEngine;

public class DontDestroy1 : MonoBehaviour {
	public GameObject banner;
	public static GameObject bannerBase;
	public GameObject topGame;
	public static GameObject top_Game;
	
	void Awake ()
	{
		// Consumes the WatchVideo.MainMenuAds flag; without it, this copy is destroyed at the end
		// of the frame.
		if (WatchVideo.MainMenuAds) {
			WatchVideo.MainMenuAds = false;
		} else {
			Destroy (gameObject);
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

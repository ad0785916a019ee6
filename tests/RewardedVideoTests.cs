using UnityEngine;
using Xunit;

public class RewardedVideoTests : GameTest
{
	MiniGame game;
	NoVideoAvailable noVideo;
	GameObject errorPopup;

	/// <summary>
	/// Every test starts from a built scene in which both the replay target and the game's last
	/// scene are BabyBath.
	/// </summary>
	public RewardedVideoTests ()
	{
		DProjectManager.loadSceneName = "BabyBath";
		Host.Build (() => {
			MainCamera ();
			Make ("Lovin").AddComponent<Lovin> ();
			Make ("Data").AddComponent<Data> ();
			Make ("RewardedVideoCaller").AddComponent<WatchVideo> ();
			game = Make ("MiniGame").AddComponent<MiniGame> ();
			game.lastScene = "BabyBath";
			game.score300 = Make ("score300", null, false);
			game.playGame = Make ("playGame");
			noVideo = Make ("NoVideo").AddComponent<NoVideoAvailable> ();
			noVideo.noVideoPanael = Make ("NoVideoPanel", null, false);
			errorPopup = Make ("VideoErrorPopup", null, false);
			errorPopup.AddComponent<videoEroorPopup> ();
		});
	}

	[Fact]
	public void AWatchedVideoStopsTimeAndSoundThenUsesTheReplayCreditAndLoadsTheScene ()
	{
		Host.Frame ();
		// One replay credit exists before the video. Watching spends it, as checked further down.
		Assert.Equal (1, MiniGame.replayTextCount);
		game.WatchVideoCaller ();
		Assert.Equal ("MiniGame", PlayerPrefs.GetString ("ObjectToFind"));
		Assert.True (Time.timeScale == 0 && AudioListener.volume == 0);
		// The reward lands between 0.9 and 1.1 seconds after the call. Until then time stays
		// frozen.
		Host.Run (0.9f);
		Assert.Equal (0, Time.timeScale);
		Host.Run (0.2f);
		Assert.Equal ("BabyBath", Application.loadedLevelName);
		Assert.Equal (0, MiniGame.replayTextCount);
		Assert.Equal (1, PlayerPrefs.GetInt ("BabyBath"));
		Assert.True (Time.timeScale == 1 && AudioListener.volume == 1);
		// After the reward another video has been requested, so the ad reports ready again.
		Assert.True (AppLovin.IsIncentInterstitialReady ());
	}

	[Fact]
	public void AFailedLoadAsksForTheVideoAgain ()
	{
		Host.Frame ();
		AppLovin.ShowRewardedInterstitial ();
		Assert.False (AppLovin.IsIncentInterstitialReady ());
		// A LOADFAILED event makes the game request a new video, so readiness flips back to true.
		GameObject.Find ("Lovin").SendMessage ("onAppLovinEventReceived", "LOADFAILED");
		Assert.True (AppLovin.IsIncentInterstitialReady ());
	}

	[Fact]
	public void WithNoVideoLoadedThePanelCanShowAndTheErrorPopupGrantsAPendingReward ()
	{
		// No frame has run, so no video has loaded. The panel shows once, closing it clears
		// videoNotAvailable, and a second show then does nothing.
		game.WatchVideoCaller ();
		noVideo.ShowNoVideoPanel ();
		Assert.True (noVideo.noVideoPanael.activeSelf);
		noVideo.CloseNoVideoPanel ();
		Assert.False (noVideo.noVideoPanael.activeSelf || NoVideoAvailable.videoNotAvailable);
		noVideo.ShowNoVideoPanel ();
		Assert.False (noVideo.noVideoPanael.activeSelf);

		// This marks a pending reward. Closing the popup restores time, consumes the flag and
		// loads BabyBath on the next frame.
		PlayerPrefs.SetInt ("videoWatchedDone", 1);
		errorPopup.SetActive (true);
		Assert.Equal (0, Time.timeScale);
		errorPopup.GetComponent<videoEroorPopup> ().crossBtn ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (errorPopup.activeSelf);
		Host.Frame ();
		Assert.Equal ("BabyBath", Application.loadedLevelName);
		Assert.Equal (0, PlayerPrefs.GetInt ("videoWatchedDone"));
	}
}

public class VideoDialogTests : GameTest
{
	[Fact]
	public void TheVideoDialogPointsItsWatchButtonAtTheAskingItemAndCloses ()
	{
		GameObject item = null, dialog = null;
		Host.Register ("CharacterSelection", () => {
			MainCamera ();
			Make ("home").AddComponent<BoxCollider2D> ();
			dialog = Make ("WatchVideoOrBuy", Make ("WatchVideoHandler"), false);
			Make ("watch video button", dialog).AddComponent<tk2dButton> ();
			Make ("close", dialog).AddComponent<VideoButtonClicked> ();
			item = Make ("mom2");
			Make ("locked", item).AddComponent<VideoButtonClicked> ();
		});
		Host.LoadScene (2);
		// Opening the dialog moves the main camera to a fixed height and disables the home
		// collider. It also aims the watch button at the asking item, here mom2.
		GameObject.Find ("locked").GetComponent<VideoButtonClicked> ().ShowDialgoueBox ();
		Assert.Equal (19.81f, Camera.main.transform.position.y);
		Assert.False (GameObject.Find ("home").GetComponent<BoxCollider2D> ().enabled);
		Assert.True (dialog.activeSelf);
		Assert.Same (item, GameObject.Find ("watch video button").GetComponent<tk2dButton> ().targetObject);

		GameObject.Find ("close").GetComponent<VideoButtonClicked> ().CloseDialgoueBox ();
		Assert.False (dialog.activeSelf);
		Assert.True (GameObject.Find ("home").GetComponent<BoxCollider2D> ().enabled);
	}
}

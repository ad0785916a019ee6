using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneProgressTests : GameTest
{
	/// <summary>
	/// These are the seven care scenes in LockID order: finishing scene i unlocks LockID i + 2.
	/// </summary>
	static readonly string[] careScenes = { "MomCare", "Sleeping", "CheckUp", "BuyMedicine", "Surgery_Scene", "BabyCleaning", "BabyCare" };
	GameObject banner, dialog;

	public SceneProgressTests ()
	{
		Host.Register ("CharacterSelection", () => {
			MainCamera ();
			GameObject canvas = Make ("Canvas");
			CheckisFromGamePlay check = canvas.AddComponent<CheckisFromGamePlay> ();
			check.MomSelection = Make ("MomSelection", canvas);
			check.BabySelection = Make ("BabySelection", canvas);
			check.SceneSelection = Make ("SceneSelection", canvas);
			check.mom1Eyes = Make ("mom1Eyes", canvas).AddComponent<Image> ();
			check.mom2Eyes = Make ("mom2Eyes", canvas).AddComponent<Image> ();
			GameObject strip = Make ("strip", check.SceneSelection);
			strip.AddComponent<iTweenMoveHelper> ();
			// There are ten endpoints, and after a finished scene the strip ends on the last one,
			// -9.
			strip.AddComponent<tweenhelper> ().endpoints = new float[] { 0, -1, -2, -3, -4, -5, -6, -7, -8, -9 };
			strip.AddComponent<MoveToScene> ().dialogPreviousLevel = dialog = Make ("dialog", canvas, false);
			for (int i = 1; i <= 8; i++) {
				GameObject button = Make ("Scene_" + i, strip);
				button.transform.localPosition = new Vector3 (i * 2, 0, 0);
				// Every button starts locked: it sends ShowDialog, has a lock child, and only
				// Scene_1 has its collider enabled.
				button.AddComponent<BoxCollider> ().enabled = i == 1;
				tk2dButton tk2d = button.AddComponent<tk2dButton> ();
				tk2d.messageName = "ShowDialog";
				tk2d.targetObject = strip;
				// The message value follows the LockID numbering, so Scene_2 carries 4.
				tk2d.messageValue = i + 2;
				Make ("icon", button);
				Make ("lock", button);
			}
			Make ("home-button", check.SceneSelection).AddComponent<BoxCollider> ();
			Make ("sound-button", check.SceneSelection).AddComponent<BoxCollider> ();
		});
		Host.Register ("MomCare", () => {
			MainCamera ();
			GameObject completion = Make ("CompletionParticle");
			completion.AddComponent<CompletionParticle> ().treatmentCompleted = banner = Make ("banner", null, false);
			Make ("stars", completion).AddComponent<ParticleSystem> ();
			Make ("hearts", completion).AddComponent<ParticleSystem> ();
			Make ("end").AddComponent<SceneEnded_Telrara> ();
		});
	}

	/// <summary>
	/// This throws if the object or its BoxCollider is not found.
	/// </summary>
	static bool Enabled (string button) { return GameObject.Find (button).GetComponent<BoxCollider> ().enabled; }

	/// <summary>
	/// A button counts as open only when its collider is enabled and it sends MoveToSceneFunc. The
	/// assert also requires its lock child to be gone exactly when it is open.
	/// </summary>
	static bool Open (int scene)
	{
		GameObject button = GameObject.Find ("Scene_" + scene);
		bool open = Enabled (button.name) && button.GetComponent<tk2dButton> ().messageName == "MoveToSceneFunc";
		Assert.Equal (open, button.transform.Find ("lock") == null);
		return open;
	}

	[Fact]
	public void AFinishedSceneReturnsToTheScenePanelWithTheNextSceneOpen ()
	{
		PlayerPrefs.SetInt ("sceneIndex", 8);
		Host.LoadScene ("MomCare");
		Host.Frame ();
		GameObject.Find ("end").SendMessage ("SceneEnd");
		Assert.True (GameObject.Find ("stars").GetComponent<ParticleSystem> ().isPlaying && GameObject.Find ("hearts").GetComponent<ParticleSystem> ().isPlaying);
		Assert.True (banner.activeSelf);
		// Finishing one scene raises the unlock count from 0 to 1.
		Assert.Equal (1, PlayerPrefs.GetInt ("NumberOfUnlockScenes"));
		// The return to CharacterSelection happens between 3.48 and 3.52 seconds after SceneEnd.
		Host.Run (3.48f);
		Assert.Equal ("MomCare", Application.loadedLevelName);
		Host.Run (0.04f);
		Assert.Equal ("CharacterSelection", Application.loadedLevelName);
		Host.Frame ();
		Assert.NotNull (GameObject.Find ("SceneSelection"));
		Assert.Null (GameObject.Find ("MomSelection"));
		Assert.True (Open (2));
		Assert.False (Open (3));
		Host.Run (1);
		// The strip settles within a second, and sceneIndex is reset to 0 once it has been used.
		Assert.Equal (-9, GameObject.Find ("strip").transform.position.x);
		Assert.Equal (0, PlayerPrefs.GetInt ("sceneIndex"));

		GameObject strip = GameObject.Find ("strip");
		// A tap on Scene_3 at this point opens nothing.
		Host.Tap (GameObject.Find ("Scene_3"));
		Assert.False (dialog.activeSelf);
		// While the dialog is up, the other scene buttons and home are disabled. HideDialog turns
		// them back on, and Scene_3 can then be tapped to reopen the dialog without loading
		// anything.
		strip.SendMessage ("ShowDialog");
		Assert.True (dialog.activeSelf);
		Assert.False (Enabled ("Scene_2") || Enabled ("home-button"));
		strip.SendMessage ("HideDialog");
		Assert.True (!dialog.activeSelf && Enabled ("sound-button"));
		Host.Tap (GameObject.Find ("Scene_3"));
		Assert.True (dialog.activeSelf);
		Assert.Equal ("CharacterSelection", Application.loadedLevelName);
		strip.SendMessage ("HideDialog");
		Host.Tap (GameObject.Find ("Scene_2"));
		Assert.Equal ("Sleeping", Application.loadedLevelName);
	}

	[Fact]
	public void LeavingEachCareSceneOpensTheNextLockAndCountsItDoneOnlyOnce ()
	{
		for (int i = 0; i < careScenes.Length; i++) {
			Host.LoadScene (careScenes [i]);
			string next = ((LockID)(i + 2)).ToString ();
			// This is called twice to show that the unlock count rises only once per scene.
			SceneLoader.SceneCompletedUpdateSelectionScene ();
			SceneLoader.SceneCompletedUpdateSelectionScene ();
			Assert.Equal (i + 1, PlayerPrefs.GetInt ("NumberOfUnlockScenes"));
			SceneLoader.LoadScene ("CharacterSelection");
			// The next lock reads None only after CharacterSelection loads. The lock after it must
			// stay untouched.
			Assert.Equal ("None", PlayerPrefs.GetString (next));
			// The last care scene has no following lock to check.
			if (i < 6)
				Assert.Equal ("", PlayerPrefs.GetString (((LockID)(i + 3)).ToString ()));
		}

		// With RemoveAds set, all scenes 2 to 8 open even with zero unlocks.
		PlayerPrefs.SetInt ("NumberOfUnlockScenes", 0);
		PlayerPrefs.SetInt ("RemoveAds", 1);
		Host.LoadScene ("CharacterSelection");
		Host.Frame ();
		for (int i = 2; i <= 8; i++)
			Assert.True (Open (i));
	}

	[Fact]
	public void TheItemDialogPagesDressesAndPlacesAndTheLevelLoadersLoad ()
	{
		GameObject[] items = new GameObject[4], hairs = new GameObject[3];
		NextBackGenericSelection selection = null;
		Host.LoadScene ("BabyBath");
		Host.Build (() => {
			MainCamera ();
			Make ("packet").AddComponent<Packet_Particle> ().particles = new [] { Make ("sparkle").AddComponent<ParticleSystem> () };
			Make ("CompletionParticle").AddComponent<CompletionParticle> ();
			Make ("placed").AddComponent<SpriteRenderer> ();
			selection = Make ("selection").AddComponent<NextBackGenericSelection> ();
			for (int i = 0; i < 4; i++)
				items [i] = Make ("item" + i, selection.gameObject, i == 1);
			for (int i = 0; i < 3; i++)
				hairs [i] = Make ("hair" + i);
			selection.items = items;
			selection.hairs = hairs;
			selection.NextBtn = Make ("next");
			selection.BackBtn = Make ("back");
			selection.DialogBox = Make ("dialog");
			selection.target = Make ("target");
			selection.target.AddComponent<RestartLevel> ().popup = Make ("popup", null, false);
			selection.sprites = new [] { Sprite ("dress 0"), Sprite ("dress 1") };
			selection.toFindPlacedObject = "placed";
			selection.messageOnItemClicked = "ShowLevelFailPanel";
			selection.message = "LoadLevel";
			selection.onCloseSendMessage = true;
		});
		Host.Frame ();
		selection.SendMessage ("Next");
		selection.SendMessage ("Next");
		Assert.True (items [3].activeSelf && !items [2].activeSelf);
		Assert.False (selection.NextBtn.activeSelf);
		for (int i = 0; i < 3; i++)
			selection.SendMessage ("Back");
		Assert.True (items [0].activeSelf && !items [1].activeSelf);
		Assert.False (selection.BackBtn.activeSelf);

		// Clicking item 1 plays the sparkle, puts sprites[1] on the placed object and, through
		// ShowLevelFailPanel, shows the target's popup.
		selection.gameObject.SendMessage ("ItemClicked", 1);
		Assert.True (GameObject.Find ("sparkle").GetComponent<ParticleSystem> ().isPlaying);
		Assert.Same (selection.sprites [1], GameObject.Find ("placed").GetComponent<SpriteRenderer> ().sprite);
		Assert.True (GameObject.Find ("popup").activeSelf);
		// Place hides the dialog after a frame and counts an unlock without leaving BabyBath.
		selection.SendMessage ("Place");
		Host.Frame ();
		Assert.False (selection.DialogBox.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("NumberOfUnlockScenes"));
		Assert.Equal ("BabyBath", Application.loadedLevelName);
		// A hair click shows only that hair, and MiniGame loads on the next frame.
		selection.gameObject.SendMessage ("HairItemClicked", 2);
		Assert.True (hairs [2].activeSelf && !hairs [0].activeSelf && !hairs [1].activeSelf);
		Host.Frame ();
		Assert.Equal ("MiniGame", Application.loadedLevelName);

		Host.Build (() => {
			LevelToLoad loader = Make ("loader").AddComponent<LevelToLoad> ();
			loader.delayBeforeSceneLoad = 2;
			loader.desiredSceneName = "CharacterSelection";
		});
		// With a delay of 2, the load lands between 1.98 and 2.02 seconds.
		Host.Run (1.98f);
		Assert.Equal ("MiniGame", Application.loadedLevelName);
		Host.Run (0.04f);
		Assert.Equal ("CharacterSelection", Application.loadedLevelName);
	}
}

using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectionTests : GameTest
{
	static readonly string[] moms = { "1-asian-mom", "2-black-mom", "3-chinese-mom", "4-english-mom" };
	static readonly string[] paths = { "SinPathAsian", "SinPathBlack", "SinPathChinese", "SinPathEnglish" };
	GameObject momPanel, babyPanel, scenePanel, loading, topGames;
	Image eyes1, eyes2;
	/// <summary>
	/// The index order matters: 0 single, 1 twin, 2 triplet, 3 twin off, 4 triplet off. The
	/// scroller picks by baby kind and uses the matching off sprite when disabled.
	/// </summary>
	Sprite[] scrollerImages = { Sprite ("single"), Sprite ("twin"), Sprite ("triplet"), Sprite ("twin off"), Sprite ("triplet off") };

	public SelectionTests ()
	{
		Host.Register ("CharacterSelection", () => {
			MainCamera ();
			Sounds (SoundName.twinbabies);
			topGames = Make ("TopGames");
			Make ("selection").AddComponent<SelectionScene> ();
			Make ("more games").AddComponent<ActiveThisInScene> ().TopGames = topGames;
			for (int i = 0; i < 4; i++) {
				Make (moms [i]);
				iTweenPath path = Make (paths [i]).AddComponent<iTweenPath> ();
				path.pathName = paths [i];
				path.nodes.Add (Vector3.zero);
				path.nodes.Add (Vector3.one);
			}
			GameObject canvas = Make ("Canvas");
			CheckisFromGamePlay check = canvas.AddComponent<CheckisFromGamePlay> ();
			check.MomSelection = momPanel = Make ("MomSelection", canvas);
			check.BabySelection = babyPanel = Make ("BabySelection", canvas);
			check.SceneSelection = scenePanel = Make ("SceneSelection", canvas);
			check.mom1Eyes = eyes1 = Make ("mom1Eyes", momPanel).AddComponent<Image> ();
			check.mom2Eyes = eyes2 = Make ("mom2Eyes", momPanel).AddComponent<Image> ();
			MomSelection momSelection = momPanel.AddComponent<MomSelection> ();
			momSelection.momSelection = momPanel;
			momSelection.sceneSelection = scenePanel;
			BabySelection twins = Make ("twins", babyPanel).AddComponent<BabySelection> ();
			twins.msg = "twin";
			twins.SelectionScene = scenePanel;
			twins.BabyObject = babyPanel;
			twins.MomSelection = momPanel;
			scenePanel.AddComponent<SS> ().loadingScenePanel = loading = Make ("Loading", canvas, false);
			ScrollerImagesChanger scroller = Make ("scroller", scenePanel).AddComponent<ScrollerImagesChanger> ();
			scroller.gameObject.AddComponent<Image> ();
			scroller.gameObject.AddComponent<Button> ();
			scroller.scrollerImages = scrollerImages;
			scroller.scroller = true;
			Make ("character").AddComponent<Animator> ().gameObject.AddComponent<CharacterSelection> ();
		});
		Host.Register ("MomCare", () => {
			Make ("moms").AddComponent<MomSelector> ().momArray = new [] { Make ("mom 1", null, false), Make ("mom 2", null, false) };
			ScrollerImagesChanger scan = Make ("scan").AddComponent<ScrollerImagesChanger> ();
			scan.gameObject.AddComponent<SpriteRenderer> ();
			scan.ultrasoundSprites = scrollerImages;
			scan.ultraSound = true;
		});
		// Every test starts in CharacterSelection after one frame.
		Host.LoadScene ("CharacterSelection");
		Host.Frame ();
	}

	[Fact]
	public void AMomChosenOnTheFirstVisitLeadsToTheScenePanelAndIntoHerScene ()
	{
		// A first visit shows only the mom panel and hides TopGames.
		Assert.True (momPanel.activeSelf);
		Assert.False (babyPanel.activeSelf || scenePanel.activeSelf);
		Assert.False (topGames.activeSelf);
		// The two mom eye images alternate every half second.
		Host.Run (0.5f);
		Assert.True (eyes1.enabled && !eyes2.enabled);
		Host.Run (0.5f);
		Assert.True (eyes2.enabled && !eyes1.enabled);

		// Choosing a mom stores her number and resets the baby to single. The panels swap between
		// 0.7 and 0.9 seconds, and the mom path tweens start about 0.2 seconds after that.
		momPanel.SendMessage ("momSelected", 2);
		Assert.Equal (2, PlayerPrefs.GetInt ("MomSelected"));
		Assert.Equal ("single", PlayerPrefs.GetString ("baby"));
		Host.Run (0.7f);
		Assert.True (momPanel.activeSelf);
		Host.Run (0.2f);
		Assert.False (momPanel.activeSelf);
		Assert.True (scenePanel.activeSelf);
		Assert.Same (scrollerImages [0], GameObject.Find ("scroller").GetComponent<Image> ().sprite);
		Assert.Null (GameObject.Find (moms [1]).GetComponent<iTween> ());
		Host.Run (0.2f);
		for (int i = 0; i < 4; i++)
			Assert.NotNull (GameObject.Find (moms [i]).GetComponent<iTween> ());

		// In MomCare only the selected mom, 2, is kept, and the scan shows the single sprite.
		GameObject.Find ("selection").SendMessage ("LoadLevel", 2);
		Host.Frame ();
		Assert.Equal ("MomCare", Application.loadedLevelName);
		Assert.Same (scrollerImages [0], GameObject.Find ("scan").GetComponent<SpriteRenderer> ().sprite);
		Assert.Null (GameObject.Find ("mom 1"));
		Assert.NotNull (GameObject.Find ("mom 2"));
	}

	[Fact]
	public void TheBabyAndTheCharacterChoicesSoundShowAndLoad ()
	{
		babyPanel.SetActive (true);
		// The twin sound starts within 0.1s, and the scene panel replaces the baby panel between
		// 0.68 and 0.72s.
		GameObject.Find ("twins").SendMessage ("BabySelected");
		Assert.Equal ("twin", PlayerPrefs.GetString ("baby"));
		Host.Run (0.1f);
		Assert.True (Playing (SoundName.twinbabies));
		Host.Run (0.58f);
		Assert.False (scenePanel.activeSelf);
		Host.Run (0.04f);
		Assert.True (scenePanel.activeSelf);
		Assert.False (babyPanel.activeSelf || momPanel.activeSelf);
		Button scroller = GameObject.Find ("scroller").GetComponent<Button> ();
		Assert.Same (scrollerImages [1], scroller.GetComponent<Image> ().sprite);
		Assert.Same (scrollerImages [3], scroller.spriteState.disabledSprite);

		GameObject character = GameObject.Find ("character");
		character.SendMessage ("StopAnim");
		// The character index is stored at once, and the Animator is removed on the next frame.
		// FirstAid loads between 2.9 and 3.0 seconds.
		character.SendMessage ("Selected", 3);
		Assert.Equal (3, ProjectManager.characterIndex);
		Host.Frame ();
		Assert.Null (character.GetComponent<Animator> ());
		Host.Run (2.9f);
		Assert.Equal ("CharacterSelection", Application.loadedLevelName);
		Host.Run (0.1f);
		Assert.Equal ("FirstAid", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (0, "BabyCare", "CMainScene")]
	[InlineData (1, "BabyCare", "BabyCare")]
	[InlineData (0, "Sleeping", "Sleeping")]
	public void TheBabyScenesGoThroughTheAdSceneUnlessAdsAreRemoved (int removeAds, string scene, string opened)
	{
		// BabyCare goes through CMainScene with loadSceneName set to it unless RemoveAds is 1.
		// Sleeping never goes through it. The switch happens between 0.48 and 0.52 seconds.
		bool throughAds = opened == "CMainScene";
		PlayerPrefs.SetInt ("RemoveAds", removeAds);
		scenePanel.SetActive (true);
		scenePanel.SendMessage ("LoadScene", scene);
		Assert.True (loading.activeSelf);
		Host.Run (0.48f);
		Assert.Equal (throughAds ? "CMainScene" : "CharacterSelection", Application.loadedLevelName);
		Assert.Equal (throughAds ? scene : null, DProjectManager.loadSceneName);
		Host.Run (0.04f);
		Assert.Equal (opened, Application.loadedLevelName);
	}
}

/*
 * Exercises the gate scene CMainScene and its two mini games through scene loads. Launch seeds the
 * random generator, sets a 360 by 640 screen, and registers CMainScene and a CharacterSelection
 * scene. Choose goes through the scene panel to the gate, which by the asserts opens the tap game
 * for BabyBath and the odd-one game for BabyCleaning and BabyCare. MainScene rebuilds the gate, a
 * tap game of nine buckets of four character types, and an odd-one game whose spawner gets
 * two-cell sets, refreshing the fields the tests read on every load. Popped, Show and Cells reach
 * into running games so a test can tap a known character or cell.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MiniGameTests : GameTest
{
	MiniGame gate;
	CTimer timer;
	FSpawner spawner;
	GameObject oddOneGame, adCaller;
	List<CHitting> characters = new List<CHitting> ();

	public MiniGameTests ()
	{
		Launch ();
	}

	void Launch ()
	{
		// A fixed seed makes bucket pops and grid deals repeat from run to run.
		UnityEngine.Random.InitState (10);
		Host.SetScreen (360, 640);
		Scenes.Register ();
		Host.Register ("CMainScene", MainScene);
		Host.Register ("CharacterSelection", () => Make ("SceneSelection").AddComponent<SS> ().loadingScenePanel = Make ("Loading", null, false));
	}

	/// <summary>
	/// Picks the scene on the scene panel with ads on, which opens CMainScene's gate.
	/// </summary>
	void Choose (string scene)
	{
		// The two frames after sending LoadScene on the panel let the load reach CMainScene and
		// let its gate act.
		Host.LoadScene ("CharacterSelection");
		Host.Frame ();
		GameObject.Find ("SceneSelection").SendMessage ("LoadScene", scene);
		Host.Frame ();
		Host.Frame ();
	}

	/// <summary>
	/// What CMainScene holds: the gate, the tap game and the odd-one game.
	/// </summary>
	void MainScene ()
	{
		MainCamera ();
		Make ("AdMob").AddComponent<AdMob> ();
		adCaller = Make ("AdCallerCMain");
		adCaller.AddComponent<ChartBoostGeneric> ().enabled = false;
		gate = Make ("MiniGame").AddComponent<MiniGame> ();
		// The target score of 25 is what the first test expects to find as
		// DProjectManager.requiredScore.
		gate.lastScene = "BabyBath";
		gate.setTargetScore = true;
		gate.targetScore = 25;
		gate.gamePlayDialog = Make ("PlayDialog");
		gate.playGame = Make ("PlayGame", gate.gamePlayDialog);
		gate.score300 = Make ("Score300", gate.gamePlayDialog, false);
		gate.gameReplayDialog = Make ("ReplayDialog", null, false);
		gate.replayText = Make ("ReplayText", gate.gameReplayDialog);
		gate.replayTextTimes = Make ("ReplayTextTimes", gate.gameReplayDialog, false);
		// The image named 1 starts disabled; the replay test expects it enabled once the replay
		// dialog shows.
		Make ("1", gate.replayTextTimes).AddComponent<Image> ().enabled = false;

		GameObject game = gate.miniGame = Make ("TapGame", null, false);
		game.AddComponent<CGamePlayCount> ();
		game.AddComponent<CHighScore> ().fontSize = 40;
		game.AddComponent<Animator> ();
		game.AddComponent<CmultiRez> ();
		GameObject round = Make ("Round", game, false);
		CPlay play = Make ("PlayButton", Make ("StartScreen", game)).AddComponent<CPlay> ();
		play.gameObject.AddComponent<BoxCollider2D> ();
		play.lay = 1;
		play.arr = new [] { round };
		GameObject timeOver = Make ("TimeOver", game, false);
		timeOver.AddComponent<BoxCollider2D> ();
		timeOver.AddComponent<CRestart> ().layer = 1;
		timeOver.AddComponent<CFinalScore> ();
		timeOver.AddComponent<CFinalHighScore> ();
		timer = Make ("Timmer", round).AddComponent<CTimer> ();
		// A 30 s round; timeOver is the object expected to show when the time runs out.
		timer.timer = 30;
		timer.timeOver = timeOver;
		// The same pop-up prefab is used for the character, coin and time pop-ups, so a scoring
		// tap leaves a PopUp(Clone) to find.
		GameObject popUp = Host.Prefab ("PopUp"), bomb = Host.Prefab ("Bomb");
		popUp.AddComponent<CDestroyscoreanim> ();
		bomb.AddComponent<CBombDestroy> ();
		CActivateObjects buckets = Make ("Buckets", round).AddComponent<CActivateObjects> ();
		buckets.buckets = new GameObject[9];
		characters.Clear ();
		// i % 3 * 1.5 - 1.5 gives x of -1.5, 0 and 1.5, and i / 3 * 2 - 3 gives y of -3, -1 and 1,
		// so bucket 4 sits at (0,-1).
		for (int i = 0; i < 9; i++) {
			GameObject bucket = buckets.buckets [i] = Make ("Bucket", round);
			CGeneratingObjects generating = bucket.AddComponent<CGeneratingObjects> ();
			generating.parent = Make ("Holder", bucket, false);
			generating.parent.AddComponent<Animator> ();
			generating.parent.AddComponent<CAnimationReset> ();
			generating.objects = new GameObject[4];
			// Type t is stored at index t - 1, and characters fills bucket by bucket, so
			// characters[0] is type 1 and characters[3] is type 4 of the first bucket. By the
			// asserts, type 1 scores 5, type 3 scores 20, type 2 adds time and type 4 ends the
			// round.
			for (int type = 1; type <= 4; type++) {
				CHitting character = (generating.objects [type - 1] = Make ("Character" + type, generating.parent)).AddComponent<CHitting> ();
				character.gameObject.AddComponent<BoxCollider2D> ();
				character.gameObject.AddComponent<AudioSource> ();
				character.gameObject.AddComponent<SpriteRenderer> ();
				character.characterType = type;
				character.parent = generating.parent;
				character.charscore = character.coinscore = character.time = popUp;
				character.bomb = bomb;
				characters.Add (character);
			}
			bucket.transform.position = new Vector3 (i % 3 * 1.5f - 1.5f, i / 3 * 2 - 3, 0);
		}

		oddOneGame = gate.miniGameTapOddOne = Make ("OddOneGame", null, false);
		oddOneGame.AddComponent<FGamePlayCount> ();
		oddOneGame.AddComponent<FHighScore> ().fontSize = 40;
		GameObject background = Make ("Background", oddOneGame);
		background.AddComponent<SpriteRenderer> ();
		background.AddComponent<FBackgroundChange> ().backgrounds = new [] { Sprite ("Park"), Sprite ("Room"), Sprite ("Beach") };
		GameObject oddTimeOver = Make ("OddTimeOver", oddOneGame, false);
		oddTimeOver.AddComponent<BoxCollider2D> ();
		oddTimeOver.AddComponent<FRestart> ();
		oddTimeOver.AddComponent<FFinalScore> ();
		oddTimeOver.AddComponent<FFinalHighScore> ();
		FTimer oddTimer = Make ("OddTimer", oddOneGame, false).AddComponent<FTimer> ();
		oddTimer.timer = 10;
		oddTimer.timeOver = oddTimeOver;
		spawner = Make ("spawner", oddOneGame, false).AddComponent<FSpawner> ();
		// Each of the ten sets gives the spawner one common cell prefab and one odd cell prefab,
		// named SetN and SetNOdd.
		for (int set = 1; set <= 10; set++)
			Host.Set (spawner, "character" + set, new [] { Cell ("Set" + set, false), Cell ("Set" + set + "Odd", true) });
		FPlay oddPlay = Make ("OddPlayButton", Make ("OddStartScreen", oddOneGame)).AddComponent<FPlay> ();
		oddPlay.gameObject.AddComponent<BoxCollider2D> ();
		// The play button turns on the spawner and the 10 s timer, which stay inactive until then.
		oddPlay.plays = new [] { spawner.gameObject, oddTimer.gameObject };
	}

	static GameObject Cell (string name, bool odd)
	{
		GameObject cell = Host.Prefab (name);
		Make ("Mark", cell, false);
		cell.AddComponent<BoxCollider2D> ();
		cell.AddComponent<AudioSource> ();
		cell.AddComponent<FSpriteClick> ().isOdd = odd;
		return cell;
	}

	GameObject[] Cells ()
	{
		// Reads the spawner's private spritez array by reflection and drops null slots. Destroyed
		// cells compare equal to null under Unity's equality and are dropped as well, leaving the
		// cells now on the grid.
		GameObject[] cells = (GameObject[])typeof(FSpawner).GetField ("spritez", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (spawner);
		return Array.FindAll (cells, cell => cell != null);
	}

	void StartRound ()
	{
		// BabyBath leads the gate to the tap game, and tapping PlayButton starts its round.
		Choose ("BabyBath");
		gate.StartMiniGame ();
		Host.Tap (GameObject.Find ("PlayButton"));
	}

	void StartOddOne ()
	{
		Choose ("BabyCare");
		gate.StartMiniGame ();
		Host.Frame ();
		Host.Tap (GameObject.Find ("OddPlayButton"));
	}

	/// <summary>
	/// Runs the round until a character of the type pops; the others' pop clips end (Reset).
	/// </summary>
	CHitting Popped (int type)
	{
		// Gives up and returns null after 1000 frames. Every showing character of another type
		// gets Reset on its holder, as if its pop clip had ended, so the buckets keep popping
		// until the wanted type shows.
		for (int frame = 0; frame < 1000; frame++, Host.Frame ())
			foreach (CHitting character in characters)
				if (character.gameObject.activeInHierarchy) {
					if (character.characterType == type)
						return character;
					character.parent.SendMessage ("Reset");
				}
		return null;
	}

	/// <summary>
	/// Pops the character's bucket until it shows, as CActivateObjects does, each pop's clip ending.
	/// </summary>
	static void Show (CHitting character)
	{
		// Resets the holder and asks the bucket, two levels up, to Generate again, and repeats
		// because the bucket may show a different type.
		do {
			character.parent.SendMessage ("Reset");
			character.transform.parent.parent.SendMessage ("Generate");
		} while (!character.gameObject.activeInHierarchy);
	}

	[Fact]
	public void TheGateOpensOnPlayOnTheScorePanelOrOnTheReplayDialog ()
	{
		// BabyCleaning is expected to give the play dialog and then the odd-one game; BabyBath
		// gives score300 and then the tap game.
		Choose ("BabyCleaning");
		Assert.Same (gate, DProjectManager.miniGame);
		Assert.Equal (25, DProjectManager.requiredScore);
		Assert.True (gate.playGame.activeSelf);
		gate.StartMiniGame ();
		Assert.True (gate.miniGameTapOddOne.activeSelf);
		Assert.False (gate.miniGame.activeSelf || gate.gamePlayDialog.activeSelf || gate.gameReplayDialog.activeSelf);

		Choose ("BabyBath");
		Assert.True (gate.score300.activeSelf);
		Assert.False (gate.playGame.activeSelf);
		gate.StartMiniGame ();
		Assert.True (gate.miniGame.activeSelf && !gate.miniGameTapOddOne.activeSelf);
		// isReplay makes the next CMainScene load show the replay dialog instead of a game and is
		// cleared by that load; on the second replay the times text stays hidden.
		DProjectManager.isReplay = true;
		Host.LoadScene ("CMainScene");
		Host.Frame ();
		Assert.False (DProjectManager.isReplay);
		Assert.True (gate.gameReplayDialog.activeSelf && gate.replayTextTimes.activeSelf);
		Assert.False (gate.miniGame.activeSelf || gate.miniGameTapOddOne.activeSelf || gate.gamePlayDialog.activeSelf);
		Assert.True (GameObject.Find ("1").GetComponent<Image> ().enabled);
		gate.VideoWatched ();
		Host.Frame ();
		Assert.Equal ("BabyBath", Application.loadedLevelName);
		DProjectManager.isReplay = true;
		Host.LoadScene ("CMainScene");
		Host.Frame ();
		Assert.False (gate.replayTextTimes.activeSelf);
		gate.SceneSelection ();
		Host.Run (0.1f);
		Assert.True (ProjectManager.isFromGamePlay);
		Assert.NotNull (GameObject.Find ("SceneSelection"));
		// With RemoveAds set, loading CMainScene is expected to go straight back to BabyBath.
		PlayerPrefs.SetInt ("RemoveAds", 1);
		Host.LoadScene ("CMainScene");
		Host.Frame ();
		Assert.Equal ("BabyBath", Application.loadedLevelName);
	}

	[Fact]
	public void TheTapGameScoresItsCharactersAndGoesOnAtTheRequiredScore ()
	{
		StartRound ();
		Assert.False (GameObject.Find ("StartScreen"));
		CHitting character = Popped (1);
		Host.Tap (character.gameObject);
		// A type 1 tap scores 5. Below, a type 3 tap adds 20 to reach the target of 25, and a type
		// 2 tap adds between 1.9 and 2 s to the timer.
		Assert.Equal (5, CCAppController.Cscore);
		Assert.True (character.GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (new [] { "Scale" }, character.parent.GetComponent<Animator> ().triggers);
		GameObject.Find ("PopUp(Clone)").SendMessage ("Destroy");
		Host.Frame ();
		Assert.Null (GameObject.Find ("PopUp(Clone)"));
		Host.Tap (Popped (3).gameObject);
		CHitting clock = Popped (2);
		float left = timer.timer;
		Host.Tap (clock.gameObject);
		Assert.InRange (timer.timer - left, 1.9f, 2);
		Assert.Contains ("Score : 25", Host.Labels);
		Assert.Equal (20, gate.miniGame.GetComponent<CHighScore> ().bubbleStyle.fontSize);
		// Runs until 9.5 s remain, so the timer label reads 09.
		Host.Run (timer.timer - 9.5f);
		Assert.Contains ("09", Host.Labels);

		Host.RunUntil (() => CCAppController.Ctimeover);
		Assert.True (GameObject.Find ("TimeOver"));
		Assert.False (timer.gameObject.activeSelf);
		Host.Frame ();
		// At time over the labels are the round score, the final score and the final high score,
		// all 25; 0.1 s later BabyBath is loaded with the score cleared and 25 saved as
		// CHighScore.
		Assert.Equal (new [] { "Score : 25", "25", "25" }, Host.Labels);
		Host.Run (0.1f);
		Assert.Equal ("BabyBath", Application.loadedLevelName);
		Assert.Equal (0, CCAppController.Cscore);
		Assert.Equal (25, PlayerPrefs.GetInt ("CHighScore"));
		Assert.True (ProjectManager.isFromGamePlay);
	}

	[Fact]
	public void ARoundBelowTheRequiredScoreOrTheBombReplaysTheScene ()
	{
		StartRound ();
		CHitting coin = Popped (3);
		Host.Tap (coin.gameObject);
		// Dest on a bomb instance is expected to zero the timer at once. Score 20 is below 25, so
		// the replay dialog shows, while 20 is still saved as the high score.
		UnityEngine.Object.Instantiate (coin.bomb).SendMessage ("Dest");
		Assert.Equal (0, timer.timer);
		Host.Run (0.1f);
		Assert.Equal (20, PlayerPrefs.GetInt ("CHighScore"));
		Assert.True (gate.gameReplayDialog.activeSelf);
		Assert.Equal (0, CCAppController.Cscore);

		gate.StartMiniGame ();
		Host.Tap (GameObject.Find ("PlayButton"));
		// Cbombing held true for one frame is expected to fire the game's Jerk trigger.
		CCAppController.Cbombing = true;
		Host.Frame ();
		Assert.Contains ("Jerk", gate.miniGame.GetComponent<Animator> ().triggers);
		CCAppController.Cbombing = false;
		Show (characters [0]);
		// characters[0] is type 1, worth 5; characters[3] is type 4, whose tap ends the round
		// below the target and brings back the replay dialog.
		Host.Tap (characters [0].gameObject);
		Assert.Equal (5, CCAppController.Cscore);
		Show (characters [3]);
		Host.Tap (characters [3].gameObject);
		Assert.True (gate.gameReplayDialog.activeSelf);
		Assert.Equal (0, CCAppController.Cscore);
	}

	[Fact]
	public void ATapScoresOncePerShowing ()
	{
		StartRound ();
		CHitting character = Popped (1);
		// A second tap on the same showing adds nothing; only after Show brings the character back
		// does a tap score again, taking the score from 5 to 10.
		Host.Tap (character.gameObject);
		Host.Tap (character.gameObject);
		Assert.Equal (5, CCAppController.Cscore);
		Show (character);
		Host.Tap (character.gameObject);
		Assert.Equal (10, CCAppController.Cscore);
	}

	[Fact]
	public void TheOddOneGameCountsTapsOnItsGridUntilTimeIsOver ()
	{
		StartOddOne ();
		// The first grid is 2 by 2, with one odd cell among four.
		GameObject[] cells = Cells ();
		Assert.Equal (4, cells.Length);
		GameObject odd = Array.Find (cells, cell => cell.GetComponent<FSpriteClick> ().isOdd);
		Host.Tap (odd);
		Assert.Equal (1, CCAppController.Fscore);
		Assert.True (odd.transform.GetChild (0).gameObject.activeSelf);
		// Half a second after a hit the cell is gone and a new grid is dealt. A tap on a common
		// cell does not score but still counts a game, which makes FnoOfGames 2.
		Host.Run (0.5f);
		Assert.True (odd == null);
		GameObject common = Array.Find (Cells (), cell => !cell.GetComponent<FSpriteClick> ().isOdd);
		Host.Tap (common);
		Assert.Equal (1, CCAppController.Fscore);
		Assert.Equal (2, CCAppController.FnoOfGames);
		Assert.Contains ("Score : 1", Host.Labels);
		// The background changes between grids; the assert accepts either Park or Room.
		Assert.Contains (GameObject.Find ("Background").GetComponent<SpriteRenderer> ().sprite.name, new [] { "Park", "Room" });
		FTimer oddTimer = GameObject.Find ("OddTimer").GetComponent<FTimer> ();
		// A common-cell tap near the end, then time over: the grid must empty and the ad caller be
		// enabled, and 0.1 s later BabyCare is loaded with 1 saved as FHighScore.
		Host.RunUntil (() => oddTimer.timer < 0.3f);
		Host.Tap (Array.Find (Cells (), cell => !cell.GetComponent<FSpriteClick> ().isOdd));
		Host.RunUntil (() => CCAppController.Ftimeover);
		Host.Frame ();
		Assert.Empty (Cells ());
		Assert.True (adCaller.GetComponent<ChartBoostGeneric> ().enabled);
		Host.Run (0.1f);
		Assert.Equal ("BabyCare", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("FHighScore"));
		Assert.Equal (0, CCAppController.Fscore);
		// The second start must count from 0 again, so a single odd tap gives 1.
		StartOddOne ();
		Host.Tap (Array.Find (Cells (), cell => cell.GetComponent<FSpriteClick> ().isOdd));
		Assert.Equal (1, CCAppController.Fscore);
	}

	[Fact]
	public void TheGridGrowsEverySecondRoundUpToFourByFourAndShowsEverySet ()
	{
		StartOddOne ();
		List<int> sizes = new List<int> ();
		string sets = "";
		for (int round = 0; round < 13; round++) {
			GameObject[] cells = Cells ();
			sizes.Add (cells.Length);
			sets += cells [0].name;
			Host.Tap (cells [0]);
			Host.Run (0.5f);
		}
		// Each size holds for two rounds (4, 6, 9 and 12 cells), and from the ninth round on every
		// grid has 16 cells; the sets check needs at least one first cell from set 3.
		Assert.Equal (new [] { 4, 4, 6, 6, 9, 9, 12, 12, 16, 16, 16, 16, 16 }, sizes);
		Assert.Contains ("Set3", sets);
	}

	[Fact]
	public void TheHighScoresAreReadBackOnTheNextLaunch ()
	{
		StartOddOne ();
		// The default of -1 would show a missing key, so FHighScore must already be stored as 0 at
		// the first start.
		Assert.Equal (0, PlayerPrefs.GetInt ("FHighScore", -1));
		Host.Tap (Array.Find (Cells (), cell => cell.GetComponent<FSpriteClick> ().isOdd));
		Host.Run (11);
		StartRound ();
		Host.Tap (Popped (3).gameObject);
		// Running past each timer's end (10 s, then 30 s) finishes both games with 1 and 20 saved.
		Host.Run (31);
		Assert.Equal (20, PlayerPrefs.GetInt ("CHighScore"));

		// A relaunch that keeps prefs; starting each game must read the saved high scores back
		// into CCAppController.
		Host.Reset (false);
		Launch ();
		Choose ("BabyBath");
		gate.StartMiniGame ();
		Host.Frame ();
		Choose ("BabyCare");
		gate.StartMiniGame ();
		Host.Frame ();
		Assert.Equal (20, CCAppController.Chighscore);
		Assert.Equal (1, CCAppController.Fhighscore);
	}
}

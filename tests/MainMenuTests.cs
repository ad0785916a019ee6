/*
 * Covers the main menu scene and the sound toggle. The menu test loads MainMenu and adds an intro
 * of four animated parts and a home button. It then checks the camera reset, the music, the
 * staggered logo timing, the store and privacy calls recorded in Host.Log, the home button's press
 * sound and reload, and the play button's celebration before CharacterSelection. SoundTests builds
 * a MomCare scene with a sound button, a heart sound, a radio and game music. It checks that the
 * off setting holds after Host.Reset(false) and that the game music starts only when its object
 * was removed by a Sleeping scene.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void TheMenuAnimatesSoundsTheLogoAndAnswersItsButtons ()
	{
		Scenes.Register ();
		Host.LoadScene ("MainMenu");
		GameObject[] parts = new GameObject[4];
		GameObject button = null;
		Host.Build (() => {
			for (int i = 0; i < 4; i++)
				(parts [i] = Make ("part" + i, null, i < 3)).AddComponent<Animator> ().enabled = false;
			Make ("intro").AddComponent<MainMenuAnimationCont> ().objectToBeActivate = parts;
			button = Make ("home-button");
			button.transform.position = new Vector3 (0, -3, 0);
			button.AddComponent<BoxCollider2D> ();
			ButtonClicked clicked = button.AddComponent<ButtonClicked> ();
			clicked.TragetObject = Make ("target");
			clicked.TragetObject.AddComponent<Home> ();
			clicked.SendMessageToTraget = "Home1";
		});
		System.Func<int, bool> animated = i => parts [i].GetComponent<Animator> ().enabled;
		// Moved off (0,0,-10) so the next check shows that the menu itself puts the camera back
		// there.
		Camera.main.transform.position = new Vector3 (0, 1, -10);
		Host.Frame ();
		Assert.Equal (new Vector3 (0, 0, -10), Camera.main.transform.position);
		Assert.True (Playing (SoundName.mainmenu));
		Assert.True (animated (0));
		// The logo sound and part 1's animator must start between 1.9 and 2.1 s, part 2 and part 3
		// by 3.4 s, and the logo sound must play again between 8.9 and 9.1 s.
		Host.Run (1.9f);
		Assert.False (Playing (SoundName.logo) || animated (1));
		Host.Run (0.2f);
		Assert.True (Playing (SoundName.logo) && animated (1));
		Assert.False (parts [3].activeSelf);
		Host.Run (1.3f);
		Assert.True (animated (2) && parts [3].activeSelf);
		Host.Run (5.5f);
		Assert.False (Playing (SoundName.logo));
		Host.Run (0.2f);
		Assert.True (Playing (SoundName.logo));

		// The store call is built from the identifier set here; both calls are checked in Host.Log
		// rather than opening anything.
		Host.SetIdentifier ("com.example.babycare");
		GameObject.Find ("MainMenu").SendMessage ("GoingToStore");
		GameObject.Find ("MainMenu").SendMessage ("PrivacyPolicy");
		Assert.Contains ("OpenURL market://details?id=com.example.babycare", Host.Log);
		Assert.Contains ("OpenURL https://privacy.example/game-privacy-policy/", Host.Log);

		string played = null, loaded = null;
		// Keeps only the first clip played after subscribing, which the tap is expected to make
		// the button press sound.
		Host.SoundPlayed += source => played = played ?? source.clip.name;
		Host.SceneLoaded += scene => loaded = scene;
		Host.Tap (button);
		Assert.Equal ("buttonpress", played);
		Assert.Equal ("MainMenu", loaded);

		// The play button spawns a celebration, and the level stays MainMenu until some time
		// between 0.94 and 0.98 s.
		Host.Tap (GameObject.Find ("PlayButton"));
		Assert.NotNull (GameObject.Find ("Ending_celebrations(Clone)"));
		Host.Run (0.94f);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Host.Run (0.04f);
		Assert.Equal ("CharacterSelection", Application.loadedLevelName);
	}
}

public class SoundTests : GameTest
{
	/// <summary>
	/// Sprites are made per test instance and compared by reference with Assert.Same.
	/// </summary>
	Sprite on = Sprite ("on"), off = Sprite ("off");
	AudioClip music = AudioClip.Create ("music", 44100, 1, 44100, false);

	/// <summary>
	/// Registers builders for MomCare and Sleeping, loads MomCare and runs one frame so the scene's
	/// scripts have acted before the button is returned; it is called again after the relaunch.
	/// </summary>
	GenericSoundOnOff Register ()
	{
		Host.Register ("MomCare", () => {
			MainCamera ();
			Make ("GamePlayM").AddComponent<SoundInit> ().SoundClip = music;
			Sounds (SoundName.gameplay, SoundName.heart_beat);
			GameObject button = Make ("sound-button");
			button.AddComponent<SpriteRenderer> ();
			button.AddComponent<GenericSoundOnOff> ().OnOffSprites = new [] { on, off };
			PlaySoundofObject heart = Make ("heart").AddComponent<PlaySoundofObject> ();
			heart.name = SoundName.heart_beat;
			heart.PlaySoundOnStart = true;
			Make ("radio").AddComponent<AudioSource> ().gameObject.AddComponent<MusicOn> ();
		});
		Host.Register ("Sleeping", () => Make ("music reset").AddComponent<Audio> ());
		Host.LoadScene ("MomCare");
		Host.Frame ();
		return GameObject.Find ("sound-button").GetComponent<GenericSoundOnOff> ();
	}

	static Sprite Shown (GenericSoundOnOff sound) { return sound.GetComponent<SpriteRenderer> ().sprite; }

	[Fact]
	public void SoundTurnsOffAndOnAndTheGameMusicStartsOnce ()
	{
		GenericSoundOnOff sound = Register ();
		AudioSource gameMusic = GameObject.Find ("GamePlayM").GetComponent<AudioSource> ();
		Assert.Same (on, Shown (sound));
		Assert.True (Playing (SoundName.gameplay) && Playing (SoundName.heart_beat));
		Assert.True (GameObject.Find ("radio").GetComponent<AudioSource> ().isPlaying);
		Assert.True (gameMusic.isPlaying && gameMusic.loop);
		GameObject.Find ("heart").SendMessage ("StopSound");
		Assert.False (Playing (SoundName.heart_beat));
		sound.SoundOnOff ();
		Assert.Same (off, Shown (sound));
		Assert.False (Playing (SoundName.gameplay));
		Assert.Equal (0, AudioListener.volume);

		// After this relaunch the off sprite, silent gameplay and volume 0 are expected to carry
		// over, so the setting must be stored; one toggle then restores volume 1.
		Host.Reset (false);
		sound = Register ();
		Assert.Same (off, Shown (sound));
		Assert.False (Playing (SoundName.gameplay));
		Assert.Equal (0, AudioListener.volume);
		sound.SoundOnOff ();
		Assert.Same (on, Shown (sound));
		Assert.True (Playing (SoundName.gameplay));
		Assert.Equal (1, AudioListener.volume);

		// Counts plays of the game music clip. Reloading MomCare while GamePlayM survives must not
		// restart it, but once Sleeping has removed GamePlayM, the next MomCare load starts it
		// exactly once.
		int starts = 0;
		Host.SoundPlayed += source => starts += source.clip == music ? 1 : 0;
		gameMusic = GameObject.Find ("GamePlayM").GetComponent<AudioSource> ();
		Host.LoadScene ("MomCare");
		Assert.True (gameMusic.isPlaying && starts == 0);
		Host.LoadScene ("Sleeping");
		Host.Frame ();
		Assert.Null (GameObject.Find ("GamePlayM"));
		Host.LoadScene ("MomCare");
		Assert.Equal (1, starts);
	}
}

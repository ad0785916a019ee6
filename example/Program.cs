// The game's start, with this program in the Unity player's place: it builds what the first three
// scenes hold, starts at scene 0 and taps the main menu's Play button, printing each scene load,
// each sound played and the game's log.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// What the Splash, MainMenu and CharacterSelection scenes hold.
	/// </summary>
	public static void Register ()
	{
		// LoadMainMenuAfterTime schedules its load only when the loaded level is 0. After its
		// default 3-second delay it asks SceneLoader for "MainMenu", so this scene leads on to the
		// next by itself.
		Host.Register ("Splash", () => new GameObject ("Splash").AddComponent<LoadMainMenuAfterTime> ());
		Host.Register ("MainMenu", MainMenu);
		Host.Register ("CharacterSelection", CharacterSelection);
	}

	/// <summary>
	/// Makes a named object under parent. SoundManager's audio sources and the character-selection
	/// panels are built as children this way.
	/// </summary>
	static GameObject Child (string name, GameObject parent)
	{
		GameObject go = new GameObject (name);
		go.transform.SetParent (parent.transform);
		return go;
	}

	/// <summary>
	/// Each call makes a new blank 64 x 64 texture and a sprite covering all of it, with the pivot
	/// at the centre. The name set afterwards is what tells the sound button's on and off sprites
	/// apart.
	/// </summary>
	static Sprite Sprite (string name)
	{
		Sprite sprite = UnityEngine.Sprite.Create (new Texture2D (64, 64), new Rect (0, 0, 64, 64), new Vector2 (0.5f, 0.5f));
		sprite.name = name;
		return sprite;
	}

	static void MainMenu ()
	{
		// The MainCamera tag lets Camera.main find this camera, and Utility turns touch positions
		// into world points through it.
		GameObject cam = new GameObject ("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera> ();
		cam.transform.position = new Vector3 (0, 0, -10);

		// Awake only sets ProjectManager.MFX and does not read sounds, so filling the array after
		// AddComponent is enough. A SoundName left out of this list makes Play and Stop do nothing
		// for it.
		SoundManager sounds = new GameObject ("Sounds").AddComponent<SoundManager> ();
		SoundName[] names = { SoundName.mainmenu, SoundName.buttonpress, SoundName.logo };
		sounds.sounds = Array.ConvertAll (names, n => {
			AudioSource source = Child (n.ToString (), sounds.gameObject).AddComponent<AudioSource> ();
			// 44100 samples at 44100 Hz make a one-second mono clip. The AudioSource reports it as
			// playing for that second unless it is looped.
			source.clip = AudioClip.Create (n.ToString (), 44100, 1, 44100, false);
			return new SoundClass { soundClip = source, id = n };
		});

		// The particle systems the menu copies from: prefabs, outside the scene.
		Host.Set (new GameObject ("Particles").AddComponent<particles_script> (), "particle", new System.Collections.Generic.List<particleclass> {
			new particleclass { id = Particle_name.Task_Complition, particles = Host.Prefab ("Task_Complition").AddComponent<ParticleSystem> () },
			new particleclass { id = Particle_name.Ending_celebrations, particles = Host.Prefab ("Ending_celebrations").AddComponent<ParticleSystem> () }
		});

		GameObject completion = new GameObject ("CompletionParticle");
		completion.AddComponent<CompletionParticle> ();
		Child ("Stars", completion).AddComponent<ParticleSystem> ();

		GameObject menu = new GameObject ("MainMenu");
		menu.AddComponent<MainMenuButtons> ();

		GameObject sound = new GameObject ("sound-button");
		sound.AddComponent<SpriteRenderer> ();
		sound.AddComponent<GenericSoundOnOff> ().OnOffSprites = new [] { Sprite ("sound-on"), Sprite ("sound-off") };
		sound.transform.position = new Vector3 (2, 4, 0);

		// Main finds this object by the name "PlayButton" to tap it, so renaming it breaks the
		// tap.
		GameObject play = new GameObject ("PlayButton");
		play.AddComponent<BoxCollider> ().size = new Vector3 (2, 1, 1);
		tk2dButton button = play.AddComponent<tk2dButton> ();
		button.targetObject = menu;
		button.messageName = "Play";
	}

	static void CharacterSelection ()
	{
		GameObject cam = new GameObject ("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera> ();
		cam.transform.position = new Vector3 (0, 0, -10);

		GameObject canvas = new GameObject ("Canvas");
		// CheckisFromGamePlay gets its three panels and the two eye images as children of the
		// canvas. Main later looks these panels up by name.
		CheckisFromGamePlay check = canvas.AddComponent<CheckisFromGamePlay> ();
		check.MomSelection = Child ("MomSelection", canvas);
		check.BabySelection = Child ("BabySelection", canvas);
		check.SceneSelection = Child ("SceneSelection", canvas);
		check.mom1Eyes = Child ("mom1Eyes", check.MomSelection).AddComponent<Image> ();
		check.mom2Eyes = Child ("mom2Eyes", check.MomSelection).AddComponent<Image> ();
	}
}

public static class Program
{
	public static void Main ()
	{
		// The handlers are attached before anything is registered or loaded, so the first scene
		// load and every sound played get printed.
		Host.SceneLoaded += scene => Console.WriteLine ("== Scene loaded: " + scene);
		Host.SoundPlayed += source => Console.WriteLine ("== Sound played: " + source.clip.name);
		Scenes.Register ();

		// The Play button exists only once MainMenu has loaded, which follows the splash's
		// 3-second delay. The run that follows has to cover that delay for the tap below to find
		// the button.
		Host.LoadScene (0);
		Host.Run (4);

		Console.WriteLine ("== Tapping the Play button");
		Host.Tap (GameObject.Find ("PlayButton"));
		Host.Run (2);

		// A panel that GameObject.Find does not return is reported as hidden.
		foreach (string panel in new [] { "MomSelection", "BabySelection", "SceneSelection" })
			Console.WriteLine ("== " + panel + (GameObject.Find (panel) != null ? " shown" : " hidden"));
	}
}

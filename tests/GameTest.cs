using System;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new launch of the game with no prefs, and fails if a script threw.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected GameTest ()
	{
		Host.Reset ();
	}

	public virtual void Dispose ()
	{
		Assert.Empty (Host.Exceptions);
	}

	protected static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.SetParent (parent.transform);
		go.SetActive (active);
		return go;
	}

	protected static GameObject MainCamera ()
	{
		GameObject cam = new GameObject ("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera> ();
		cam.transform.position = new Vector3 (0, 0, -10);
		return cam;
	}

	/// <summary>
	/// A SoundManager holding one source a sound, each clip a second long.
	/// </summary>
	protected static SoundManager Sounds (params SoundName[] names)
	{
		SoundManager manager = Make ("Sounds").AddComponent<SoundManager> ();
		manager.sounds = Array.ConvertAll (names, n => {
			AudioSource source = Make (n.ToString (), manager.gameObject).AddComponent<AudioSource> ();
			source.clip = AudioClip.Create (n.ToString (), 44100, 1, 44100, false);
			return new SoundClass { soundClip = source, id = n };
		});
		return manager;
	}

	protected static bool Playing (SoundName name)
	{
		foreach (SoundClass s in ProjectManager.MFX.sounds)
			if (s.id == name)
				return s.soundClip.isPlaying;
		return false;
	}

	/// <summary>
	/// The AdMob banner the game holds now.
	/// </summary>
	protected static BannerView Banner ()
	{
		return (BannerView)typeof (AdMob).GetField ("bannerView", BindingFlags.NonPublic | BindingFlags.Static).GetValue (null);
	}

	protected static Sprite Sprite (string name)
	{
		Sprite s = UnityEngine.Sprite.Create (new Texture2D (1, 1), new Rect (0, 0, 1, 1), new Vector2 (0.5f, 0.5f));
		s.name = name;
		return s;
	}
}

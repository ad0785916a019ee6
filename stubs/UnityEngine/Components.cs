// Stand-in for the Unity engine (UnityEngine): renderers, sprites, textures, animators, particles,
// audio, the camera and the immediate-mode GUI. Nothing is drawn or heard: each keeps the state the
// scripts set, for the host and the tests to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class MeshRenderer : Renderer { }

	public class Texture2D : Object
	{
		public int width, height;

		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, rect = rect };
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float> ();

		/// <summary>
		/// The triggers set, in order (host side, for the tests).
		/// </summary>
		public readonly List<string> triggers = new List<string> ();

		public void SetTrigger (string name) { triggers.Add (name); }
		public void SetFloat (string name, float value) { floats [name] = value; }
		public float GetFloat (string name) { return floats.TryGetValue (name, out float v) ? v : 0; }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }

		public bool Play () { isPlaying = true; return true; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create (string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	/// <summary>
	/// Plays in unscaled time, as sound does; a clip that is not looped ends after its length.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		bool playing;
		float startedAt;

		public bool isPlaying {
			get { return playing && (loop || clip == null || Time.unscaledTime < startedAt + clip.length); }
		}

		public void Play ()
		{
			playing = true;
			startedAt = Time.unscaledTime;
			Host.Played (this);
		}

		public void Stop () { playing = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>
	/// Orthographic: the screen maps onto a world rectangle of orthographicSize * 2 high around the
	/// camera's position.
	/// </summary>
	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 5;
		float? fixedAspect;

		public float aspect {
			get { return fixedAspect ?? (float)Screen.width / Screen.height; }
			set { fixedAspect = value; }
		}

		public static Camera main {
			get {
				foreach (GameObject go in Host.SceneObjects ())
					if (go.tag == "MainCamera" && go.activeInHierarchy) {
						Camera c = go.GetComponent<Camera> ();
						if (c != null && c.enabled)
							return c;
					}
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			float h = orthographicSize * 2, w = h * aspect;
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x / Screen.width - 0.5f) * w, c.y + (p.y / Screen.height - 0.5f) * h, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			float h = orthographicSize * 2, w = h * aspect;
			Vector3 c = transform.position;
			return new Vector3 (((p.x - c.x) / w + 0.5f) * Screen.width, ((p.y - c.y) / h + 0.5f) * Screen.height, p.z - c.z);
		}
	}

	[Serializable]
	public class GUIStyle
	{
		public int fontSize;
	}

	/// <summary>
	/// What OnGUI draws is kept as text in Host.Labels for the frame.
	/// </summary>
	public static class GUI
	{
		public static void Label (Rect position, string text) { Host.Labels.Add (text); }
		public static void Label (Rect position, string text, GUIStyle style) { Host.Labels.Add (text); }
		public static void Box (Rect position, string text) { Host.Labels.Add (text); }
	}

	public static class GUILayout
	{
		public static void Label (string text) { Host.Labels.Add (text); }

		/// <summary>
		/// Nothing clicks an immediate-mode GUI here.
		/// </summary>
		public static bool Button (string text) { Host.Labels.Add (text); return false; }

		public static void BeginHorizontal () { }
		public static void EndHorizontal () { }
	}
}

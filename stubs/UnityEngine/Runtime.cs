// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): time, input, screen,
// application, scenes, logging, PlayerPrefs (saved to a file beside the assembly) and WWW (real
// downloads from http, https and file addresses). Host sets what a device would give.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now, unscaledNow;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeScale = 1;
		public static float time { get { return (float)now; } }
		public static float unscaledTime { get { return (float)unscaledNow; } }
		public static int frameCount { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	/// <summary>
	/// Members here are numbered 0 to 5, unlike Unity's KeyCode, where Escape is 27 and the arrow
	/// keys are 273 to 276, so casts between KeyCode and int give other numbers.
	/// </summary>
	public enum KeyCode { None, Escape, UpArrow, DownArrow, RightArrow, LeftArrow }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static bool touching, pendingDown, pendingUp;
		internal static Touch touch;
		internal static Vector2 pointer, lastPointer;
		internal static HashSet<KeyCode> held = new HashSet<KeyCode> (), pressed = new HashSet<KeyCode> (), pendingPress = new HashSet<KeyCode> ();

		/// <summary>
		/// There is at most one touch here, unlike Unity, which reports every finger on the screen.
		/// </summary>
		public static int touchCount { get { return touching ? 1 : 0; } }

		public static Touch GetTouch (int index)
		{
			if (index >= touchCount)
				throw new ArgumentException ("Index out of bounds.");
			return touch;
		}

		/// <summary>
		/// Follows touch 0, as Unity's mouse simulation does.
		/// </summary>
		public static Vector3 mousePosition { get { return new Vector3 (pointer.x, pointer.y, 0); } }

		public static bool GetKey (KeyCode key) { return held.Contains (key); }
		public static bool GetKey (string name) { return GetKey (KeyOf (name)); }
		public static bool GetKeyDown (KeyCode key) { return pressed.Contains (key); }

		static KeyCode KeyOf (string name)
		{
			KeyCode k;
			if (Enum.TryParse (name + "Arrow", true, out k) || Enum.TryParse (name, true, out k))
				return k;
			throw new ArgumentException ("Input Key named: " + name + " is unknown");
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 720;
		public static int height { get; internal set; } = 1280;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string identifier { get; internal set; } = "com.example.game";
		public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		/// <summary>
		/// This is fixed at LinuxPlayer whatever machine runs it, unlike Unity, which reports the
		/// platform the player actually runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static int loadedLevel { get; internal set; } = -1;
		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel (int index) { Host.RequestLoad (index); }
		public static void LoadLevel (string name) { Host.RequestLoad (Host.SceneIndex (name)); }

		/// <summary>
		/// Logs the address; nothing opens here.
		/// </summary>
		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }
	}

	public static class Debug
	{
		public static void Log (object message) { Host.Write ("", message); }
		public static void LogError (object message) { Host.Write ("Error: ", message); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;

		internal static string FilePath { get { return Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.json"); } }

		static Dictionary<string, JsonElement> Values {
			get {
				if (values == null)
					values = File.Exists (FilePath) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>> (File.ReadAllText (FilePath)) : new Dictionary<string, JsonElement> ();
				return values;
			}
		}

		static void Set (string key, object value) { Values [key] = JsonSerializer.SerializeToElement (value); }

		public static bool HasKey (string key) { return Values.ContainsKey (key); }
		public static void SetInt (string key, int value) { Set (key, value); }
		public static void SetString (string key, string value) { Set (key, value); }

		public static int GetInt (string key, int defaultValue = 0)
		{
			return Values.TryGetValue (key, out JsonElement e) && e.ValueKind == JsonValueKind.Number ? e.GetInt32 () : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return Values.TryGetValue (key, out JsonElement e) && e.ValueKind == JsonValueKind.String ? e.GetString () : defaultValue;
		}

		public static void DeleteAll () { Values.Clear (); }
		public static void Save () { File.WriteAllText (FilePath, JsonSerializer.Serialize (Values)); }
	}

	/// <summary>
	/// Downloads in the background; a coroutine that yields it waits until it is done.
	/// </summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };
		readonly Task<byte[]> download;
		string failure;

		public WWW (string url) { download = Task.Run (() => Fetch (url)); }

		async Task<byte[]> Fetch (string url)
		{
			try {
				Uri uri = new Uri (url);
				if (uri.IsFile)
					return File.ReadAllBytes (uri.LocalPath);
				if (uri.Scheme != "http" && uri.Scheme != "https")
					throw new NotSupportedException ("Unsupported URL scheme " + uri.Scheme);
				HttpResponseMessage r = await client.GetAsync (uri);
				if (!r.IsSuccessStatusCode)
					throw new HttpRequestException ((int)r.StatusCode + " " + r.ReasonPhrase);
				return await r.Content.ReadAsByteArrayAsync ();
			} catch (Exception e) {
				failure = e.Message;
				return new byte[0];
			}
		}

		public bool isDone { get { return download.IsCompleted; } }
		public string error { get { return isDone ? failure : null; } }
		public byte[] bytes { get { return isDone ? download.Result : new byte[0]; } }
		public string text { get { return Encoding.UTF8.GetString (bytes); } }

		/// <summary>
		/// Takes the size from a PNG's header; anything else gives Unity's 8 x 8 error image.
		/// </summary>
		public void LoadImageIntoTexture (Texture2D texture)
		{
			byte[] b = bytes;
			bool png = b.Length >= 24 && b [0] == 0x89 && b [1] == 'P' && b [2] == 'N' && b [3] == 'G';
			// Only the size is set and no pixels are stored, and JPEG data also gets 8 x 8 here,
			// while Unity decodes JPEG as well as PNG into the texture.
			texture.width = png ? b [16] << 24 | b [17] << 16 | b [18] << 8 | b [19] : 8;
			texture.height = png ? b [20] << 24 | b [21] << 16 | b [22] << 8 | b [23] : 8;
		}

		/// <summary>
		/// The download holds nothing native here to release.
		/// </summary>
		public void Dispose () { }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (int sceneBuildIndex) { Host.RequestLoad (sceneBuildIndex); }
		public static void LoadScene (string sceneName) { Host.RequestLoad (Host.SceneIndex (sceneName)); }
	}
}

// Stand-in for DOTween (Demigiant, DG.Tweening): the tween type, settings and the Transform.DORotate
// shortcut src uses. Playing tweens are advanced each frame (scaled time) by one hidden driver object.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { Linear }
	public enum RotateMode { LocalAxisAdd }

	public abstract class Tween
	{
		internal Object target;
		internal System.Action<float> apply;	// gets the loops done so far (1.5 = halfway through the second)
		internal float duration, position;
		internal int loops = 1;
		internal Ease ease;
		internal bool playing, killed, listed;

		internal bool Complete { get { return loops >= 0 && position >= Duration(true); } }

		public bool IsPlaying() { return playing && !killed && !Complete; }

		public float Duration(bool includeLoops = true)
		{
			return !includeLoops ? duration : loops < 0 ? float.PositiveInfinity : duration * loops;
		}

		// Elapsed time over all loops; setting it moves the tween there and applies it.
		public float fullPosition
		{
			get { return position; }
			set { position = Mathf.Clamp(value, 0f, Duration(true)); Apply(); }
		}

		internal void Apply()
		{
			if (killed || target == null)
				return;
			float n = duration > 0f ? position / duration : loops < 0 ? 0f : loops;
			apply(loops >= 0 ? Mathf.Min(n, loops) : n);
		}

		internal void Play()
		{
			if (killed)
				return;
			playing = true;
			DOTweenDriver.Add(this);
		}
	}

	public class Tweener : Tween
	{
		internal Tweener(Object target, float duration, System.Action<float> apply)
		{
			this.target = target;
			this.duration = duration;
			this.apply = apply;
		}
	}

	public static class DOTweenExtensions
	{
		// LocalAxisAdd: adds endValue (degrees) about the local axes every duration seconds.
		public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
		{
			Quaternion start = target.localRotation;
			Tweener t = new Tweener(target, duration, u => target.localRotation = start * Quaternion.Euler(endValue * u));
			t.Play();
			return t;
		}

		public static T SetEase<T>(this T t, Ease ease) where T : Tween
		{
			t.ease = ease;
			return t;
		}

		// -1 loops for ever; 0 counts as 1.
		public static T SetLoops<T>(this T t, int loops) where T : Tween
		{
			t.loops = loops == 0 ? 1 : loops;
			return t;
		}
	}

	class DOTweenDriver : MonoBehaviour
	{
		static DOTweenDriver instance;
		static List<Tween> tweens = new List<Tween>();

		internal static void Add(Tween t)
		{
			if (instance == null)
			{
				GameObject go = new GameObject("[DOTween]");
				Object.DontDestroyOnLoad(go);
				instance = go.AddComponent<DOTweenDriver>();
			}
			if (!t.listed)
			{
				t.listed = true;
				tweens.Add(t);
			}
		}

		void Update()
		{
			if (instance != this)
				return;
			foreach (Tween t in tweens.ToArray())
			{
				if (t.killed || t.target == null || t.Complete)
				{
					t.listed = false;
					tweens.Remove(t);
				}
				else if (t.playing)
				{
					t.position += Time.deltaTime;
					t.Apply();
				}
			}
		}
	}
}

// Stand-in for iTween (Pixelplacement): the static Move/Scale/Rotate/Shake calls src makes. Each call
// adds an iTween component to the target; it runs the tween in its own Update (scaled time) and
// removes itself when a non-looping tween ends. A new tween of the same kind replaces the running one,
// unless it repeats the running one's arguments.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutExpo, easeInOutBack, easeInBack }
	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Rotate, ShakePosition, ShakeRotation }
	enum Mode { To, From, By }

	Kind kind;
	Mode mode;
	Hashtable args;
	EaseType ease;
	LoopType loop;
	float time, delay, elapsed, total;
	bool local, started, dead;
	Vector3[] points;
	float[] lengths;
	Vector3 rest, amount;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable(System.StringComparer.OrdinalIgnoreCase);
		if (args.Length % 2 != 0)
			Debug.LogError("iTween.Hash: arguments must come in key, value pairs");
		for (int i = 0; i + 1 < args.Length; i += 2)
			h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, Mode.To); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, Mode.From); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, Mode.By); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, Mode.To); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, Mode.From); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate, Mode.To); }
	public static void RotateFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate, Mode.From); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate, Mode.By); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, args, Kind.ShakePosition, Mode.To); }
	public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, args, Kind.ShakeRotation, Mode.To); }

	static void Launch(GameObject target, Hashtable args, Kind kind, Mode mode)
	{
		if (target == null || args == null)
			return;
		Hashtable a = new Hashtable(System.StringComparer.OrdinalIgnoreCase);
		foreach (DictionaryEntry e in args)
			a[e.Key] = e.Value;
		if (a.ContainsKey("path") && !(a["path"] is Vector3[]))
		{
			Debug.Log("iTween: no path nodes given to " + target.name);
			return;
		}
		foreach (iTween old in target.GetComponents<iTween>())
			if (old.kind == kind && !old.dead)
			{
				// As iTween does for a call repeated from Update: the same tween asked for again
				// keeps running and the new one is dropped.
				if (old.mode == mode && Same(old.args, a))
					return;
				old.dead = true;
				Destroy(old);
			}
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.mode = mode;
		t.args = a;
		t.time = t.Num("time", 1f);
		t.delay = t.Num("delay", 0f);
		t.ease = Parse<EaseType>(a["easetype"]);
		t.loop = Parse<LoopType>(a["looptype"]);
		t.local = t.Flag("islocal", false);
	}

	static bool Same(Hashtable x, Hashtable y)
	{
		if (x.Count != y.Count)
			return false;
		foreach (DictionaryEntry e in y)
			if (!x.ContainsKey(e.Key) || !Equals(x[e.Key], e.Value))
				return false;
		return true;
	}

	static T Parse<T>(object v) where T : struct
	{
		T r;
		if (v is T)
			return (T)v;
		return v != null && System.Enum.TryParse(v.ToString(), true, out r) ? r : default(T);
	}

	float Num(string key, float def) { object v = args[key]; return v == null ? def : System.Convert.ToSingle(v); }
	bool Flag(string key, bool def) { object v = args[key]; return v == null ? def : System.Convert.ToBoolean(v); }
	Vector3 Axes(Vector3 v) { return new Vector3(Num("x", v.x), Num("y", v.y), Num("z", v.z)); }

	Vector3 Get()
	{
		Transform tr = transform;
		if (kind == Kind.Move || kind == Kind.ShakePosition)
			return local ? tr.localPosition : tr.position;
		if (kind == Kind.Scale)
			return tr.localScale;
		return local ? tr.localEulerAngles : tr.eulerAngles;
	}

	void Set(Vector3 v)
	{
		Transform tr = transform;
		if (kind == Kind.Move || kind == Kind.ShakePosition)
		{
			if (local) tr.localPosition = v; else tr.position = v;
		}
		else if (kind == Kind.Scale)
			tr.localScale = v;
		else if (local)
			tr.localRotation = Quaternion.Euler(v);
		else
			tr.rotation = Quaternion.Euler(v);
	}

	// Takes the start values when the delay ends and lays the tween out as a polyline of points.
	void Begin()
	{
		Vector3 cur = Get();
		rest = cur;
		amount = Axes(args["amount"] is Vector3 ? (Vector3)args["amount"] : Vector3.zero);
		if (kind == Kind.ShakePosition || kind == Kind.ShakeRotation)
			return;
		Vector3[] path = args["path"] as Vector3[];
		if (path != null)
		{
			List<Vector3> list = new List<Vector3>(path);
			if (mode == Mode.From)
				list.Reverse();
			if (Flag("movetopath", true))
				list.Insert(0, cur);
			points = list.ToArray();
		}
		else
		{
			Vector3 v;
			if (mode == Mode.By)
				v = cur + amount * (kind == Kind.Rotate ? 360f : 1f);
			else
				v = Axes(kind == Kind.Move && args["position"] is Vector3 ? (Vector3)args["position"] : cur);
			Vector3 a = mode == Mode.From ? v : cur, b = mode == Mode.From ? cur : v;
			if (kind == Kind.Rotate && mode != Mode.By)
				b = a + new Vector3(Mathf.DeltaAngle(a.x, b.x), Mathf.DeltaAngle(a.y, b.y), Mathf.DeltaAngle(a.z, b.z));
			points = new Vector3[] { a, b };
		}
		lengths = new float[points.Length];
		for (int i = 1; i < points.Length; i++)
			lengths[i] = lengths[i - 1] + Vector3.Distance(points[i - 1], points[i]);
		total = lengths[points.Length - 1];
	}

	// Point at fraction t of the arc length; eases that overshoot extend the end segments.
	Vector3 Along(float t)
	{
		if (points.Length == 1)
			return points[0];
		float d = t * total;
		int i = 1;
		while (i < points.Length - 1 && lengths[i] < d)
			i++;
		float seg = lengths[i] - lengths[i - 1];
		return seg > 0f ? Vector3.LerpUnclamped(points[i - 1], points[i], (d - lengths[i - 1]) / seg) : points[i];
	}

	float Ease(float t)
	{
		const float s = 1.70158f;
		switch (ease)
		{
			case EaseType.easeInOutExpo:
				if (t <= 0f || t >= 1f)
					return Mathf.Clamp01(t);
				return t < 0.5f ? 0.5f * Mathf.Pow(2f, 20f * t - 10f) : 1f - 0.5f * Mathf.Pow(2f, 10f - 20f * t);
			case EaseType.easeInBack:
				return t * t * ((s + 1f) * t - s);
			case EaseType.easeInOutBack:
				const float k = s * 1.525f;
				t *= 2f;
				if (t < 1f)
					return 0.5f * t * t * ((k + 1f) * t - k);
				t -= 2f;
				return 0.5f * (t * t * ((k + 1f) * t + k) + 2f);
			default:
				return t;
		}
	}

	void Update()
	{
		if (dead || args == null)
			return;
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!started)
		{
			started = true;
			Begin();
		}
		bool shake = kind == Kind.ShakePosition || kind == Kind.ShakeRotation;
		float p = time > 0f ? (elapsed - delay) / time : 1f;
		bool end = loop == LoopType.none && p >= 1f;
		if (end)
			p = 1f;
		else if (loop == LoopType.loop || shake)
			p = Mathf.Repeat(p, 1f);
		else if (loop == LoopType.pingPong)
			p = Mathf.PingPong(p, 1f);
		if (shake)
		{
			Vector3 r = new Vector3(Random.Range(-amount.x, amount.x), Random.Range(-amount.y, amount.y), Random.Range(-amount.z, amount.z));
			Set(end ? rest : rest + r * (1f - p));
		}
		else
			Set(Along(Ease(p)));
		if (end)
		{
			dead = true;
			Destroy(this);
		}
	}
}

// Stand-in for the Unity player (the host side of the UnityEngine stand-in): it keeps the scene's
// objects, runs the life cycle and the frames (Start, FixedUpdate and physics, touch and mouse
// events, Update, invokes and coroutines, LateUpdate, OnGUI, destroys, scene loads), loads the
// scenes of ProjectSettings/EditorBuildSettings.txt through the builders a host registers (the part
// a scene file plays), and takes the touches, keys and device settings a host gives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly object NoValue = new object ();
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		const float FixedStep = 0.02f;

		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float rate;
			public int frame;
		}

		static string[] scenes;
		static Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static List<GameObject> roots = new List<GameObject> ();
		static List<Component> components = new List<Component> ();
		static List<Coroutine> coroutines = new List<Coroutine> ();
		static List<Invocation> invokes = new List<Invocation> ();
		static List<Object> destroyQueue = new List<Object> ();
		static HashSet<(Component, Component)> contacts = new HashSet<(Component, Component)> ();
		static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo> ();
		static int suspended, pendingLoad = -1;
		static bool inFrame;
		static double fixedNow;
		static GameObject mouseTarget;

		/// <summary>
		/// The text OnGUI drew in the last frame, every line logged, and the exceptions scripts threw
		/// (logged and caught, as the player does).
		/// </summary>
		public static List<string> Labels = new List<string> ();
		public static List<string> Log = new List<string> ();
		public static List<Exception> Exceptions = new List<Exception> ();
		public static event Action<AudioSource> SoundPlayed;
		public static event Action<string> SceneLoaded;

		static readonly List<(FieldInfo field, object value)> statics = new List<(FieldInfo, object)> ();

		static Host ()
		{
			foreach (Type t in typeof(Host).Assembly.GetTypes ()) {
				if (t.ContainsGenericParameters)
					continue;
				RuntimeHelpers.RunClassConstructor (t.TypeHandle);
				foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && f.Name != nameof(statics) && f.Name != nameof(NoValue))
						statics.Add ((f, Fresh (f.GetValue (null))));
			}
		}

		// ---- Set-up by the host -------------------------------------------------------------

		/// <summary>
		/// A new launch of the game, as Unity's domain reload gives one: every static of the game and
		/// the stand-ins back to its first value, no objects, PlayerPrefs read again from their file
		/// (deleted first when clearPrefs).
		/// </summary>
		public static void Reset (bool clearPrefs = true)
		{
			foreach (var (f, v) in statics) {
				if (!f.IsInitOnly)
					f.SetValue (null, Fresh (v));
				else if (f.GetValue (null) is IList list && !list.IsFixedSize)
					list.Clear ();
				else if (f.GetValue (null) is IDictionary map)
					map.Clear ();
			}
			if (clearPrefs && File.Exists (PlayerPrefs.FilePath))
				File.Delete (PlayerPrefs.FilePath);
		}

		static object Fresh (object v)
		{
			if (v is Array a)
				return a.Clone ();
			if (v is IEnumerable && !(v is string) && v.GetType ().GetConstructor (Type.EmptyTypes) != null) {
				object copy = Activator.CreateInstance (v.GetType ());
				if (copy is IList l)
					foreach (object x in (IList)v)
						l.Add (x);
				return copy;
			}
			return v;
		}

		public static void SetScreen (int width, int height) { Screen.width = width; Screen.height = height; }
		public static void SetIdentifier (string identifier) { Application.identifier = identifier; }
		public static void SetReachability (NetworkReachability reachability) { Application.internetReachability = reachability; }

		/// <summary>
		/// What a scene holds: the builder creates its objects when the scene loads.
		/// </summary>
		public static void Register (string scene, Action builder) { builders [scene] = builder; }

		/// <summary>
		/// Loads a scene now when no frame is running, else at the end of the frame.
		/// </summary>
		public static void LoadScene (string scene) { LoadScene (SceneIndex (scene)); }

		public static void LoadScene (int index)
		{
			RequestLoad (index);
			if (!inFrame && pendingLoad >= 0)
				DoLoad ();
		}

		/// <summary>
		/// Runs build with the life cycle held back, then wakes what it made, as Unity does when a
		/// scene loads: fields can be set before Awake.
		/// </summary>
		public static void Build (Action build)
		{
			suspended++;
			try {
				build ();
			} finally {
				suspended--;
			}
			if (suspended == 0)
				foreach (GameObject root in roots.ToArray ())
					RefreshTree (root);
		}

		/// <summary>
		/// An object outside the scene to copy from (a prefab): never woken, updated or found. Give it
		/// children before their components.
		/// </summary>
		public static GameObject Prefab (string name)
		{
			GameObject go = new GameObject (name);
			roots.Remove (go);
			go.prefab = true;
			return go;
		}

		/// <summary>
		/// Sets a field the scene file would give, private ones marked SerializeField included.
		/// </summary>
		public static void Set (object target, string field, object value)
		{
			for (Type t = target.GetType (); t != null; t = t.BaseType)
				if (t.GetField (field, Members | BindingFlags.DeclaredOnly) is FieldInfo f) {
					f.SetValue (target, value);
					return;
				}
			throw new MissingFieldException (target.GetType ().Name, field);
		}

		// ---- Input by the host --------------------------------------------------------------

		public static void TouchDown (Vector2 screenPoint) { Input.pendingDown = true; Input.pointer = screenPoint; }
		public static void TouchMove (Vector2 screenPoint) { Input.pointer = screenPoint; }
		public static void TouchUp () { Input.pendingUp = true; }
		public static void KeyDown (KeyCode key) { Input.held.Add (key); Input.pendingPress.Add (key); }
		public static void KeyUp (KeyCode key) { Input.held.Remove (key); }
		public static Vector2 ScreenPoint (Vector3 world) { return Camera.main.WorldToScreenPoint (world); }

		/// <summary>
		/// Touch 0 down on the world point for one frame, then lifted for one.
		/// </summary>
		public static void Tap (Vector3 world)
		{
			TouchDown (ScreenPoint (world));
			Frame ();
			TouchUp ();
			Frame ();
		}

		public static void Tap (GameObject go) { Tap (go.transform.position); }

		/// <summary>
		/// Touch 0 down on from, moved to to over steps frames, then lifted.
		/// </summary>
		public static void Drag (Vector3 from, Vector3 to, int steps = 10)
		{
			TouchDown (ScreenPoint (from));
			Frame ();
			for (int i = 1; i <= steps; i++) {
				TouchMove (ScreenPoint (Vector3.Lerp (from, to, (float)i / steps)));
				Frame ();
			}
			TouchUp ();
			Frame ();
		}

		// ---- Frames -------------------------------------------------------------------------

		public static void Run (float seconds, float step = FixedStep)
		{
			for (int n = (int)Math.Round (seconds / step); n > 0; n--)
				Frame (step);
		}

		/// <summary>
		/// Runs frames until the condition holds (waiting for downloads a moment each frame), at most
		/// maxSeconds of game time.
		/// </summary>
		public static bool RunUntil (Func<bool> condition, float maxSeconds = 10)
		{
			for (float t = 0; t < maxSeconds; t += FixedStep) {
				if (condition ())
					return true;
				Frame ();
				Thread.Sleep (1);
			}
			return condition ();
		}

		public static void Frame (float step = FixedStep)
		{
			inFrame = true;
			try {
				Time.frameCount++;
				Time.unscaledDeltaTime = step;
				Time.unscaledNow += step;
				Time.deltaTime = step * Time.timeScale;
				Time.now += Time.deltaTime;
				StepInput ();
				foreach (MonoBehaviour mb in Behaviours ())
					if (mb.live && !mb.started) {
						mb.started = true;
						Call (mb, "Start");
					}
				float delta = Time.deltaTime;
				while (fixedNow + FixedStep <= Time.now + 1e-6) {
					fixedNow += FixedStep;
					Time.deltaTime = FixedStep;
					Each ("FixedUpdate");
					StepPhysics (FixedStep);
				}
				Time.deltaTime = delta;
				MouseEvents ();
				Each ("Update");
				RunInvokes ();
				foreach (Coroutine c in coroutines.ToArray ())
					if (!c.done && Ready (c))
						Step (c);
				Each ("LateUpdate");
				// OnGUI runs once a frame here, so Labels holds one pass; Unity calls OnGUI
				// several times a frame, once for each GUI event such as layout and repaint.
				Labels.Clear ();
				Each ("OnGUI");
				foreach (Object o in destroyQueue.ToArray ())
					if (o is GameObject g)
						DestroyObject (g);
					else if (o is Component c)
						DestroyComponent (c);
					else
						o.destroyed = true;
				destroyQueue.Clear ();
				if (pendingLoad >= 0)
					DoLoad ();
			} finally {
				inFrame = false;
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours () { return components.OfType<MonoBehaviour> ().ToArray (); }

		static void Each (string message)
		{
			foreach (MonoBehaviour mb in Behaviours ())
				if (mb.live && mb.started)
					Call (mb, message);
		}

		static void StepInput ()
		{
			Input.pressed = new HashSet<KeyCode> (Input.pendingPress);
			Input.pendingPress.Clear ();
			if (Input.touching && Input.touch.phase == TouchPhase.Ended)
				Input.touching = false;
			if (Input.pendingDown) {
				Input.pendingDown = false;
				Input.touching = true;
				Input.touch.phase = TouchPhase.Began;
			} else if (Input.touching) {
				Input.touch.phase = Input.pendingUp ? TouchPhase.Ended : Input.pointer != Input.lastPointer ? TouchPhase.Moved : TouchPhase.Stationary;
				Input.pendingUp = false;
			} else
				Input.pendingUp = false;
			Input.touch.position = Input.pointer;
			Input.lastPointer = Input.pointer;
		}

		/// <summary>
		/// OnMouseDown to the object whose enabled collider is nearest the camera where touch 0
		/// begins, OnMouseDrag while it is held, OnMouseUp when it lifts.
		/// </summary>
		static void MouseEvents ()
		{
			if (!Input.touching)
				return;
			if (Input.touch.phase == TouchPhase.Began) {
				mouseTarget = ObjectAt (Input.pointer);
				SendMouse ("OnMouseDown");
			} else if (Input.touch.phase == TouchPhase.Ended) {
				SendMouse ("OnMouseUp");
				mouseTarget = null;
			} else
				SendMouse ("OnMouseDrag");
		}

		static void SendMouse (string message)
		{
			if (mouseTarget != null && mouseTarget.activeInHierarchy)
				foreach (MonoBehaviour mb in mouseTarget.GetComponents<MonoBehaviour> ())
					if (mb.live)
						Call (mb, message);
		}

		static GameObject ObjectAt (Vector2 screenPoint)
		{
			Camera cam = Camera.main;
			if (cam == null)
				return null;
			Vector3 p = cam.ScreenToWorldPoint (screenPoint);
			// The object under the touch is picked by its collider's bounds box and the smallest
			// z, not by the collider's own shape as Unity's raycast does, so a circle or polygon
			// collider also takes taps in the corners of its box.
			IEnumerable<(Component c, Bounds b)> hits = Active<Collider2D> ().Select (c => ((Component)c, c.bounds))
				.Concat (Active<Collider> ().Select (c => ((Component)c, c.bounds)));
			GameObject best = null;
			foreach (var (c, b) in hits)
				if (p.x >= b.min.x && p.x <= b.max.x && p.y >= b.min.y && p.y <= b.max.y
				    && (best == null || c.transform.position.z < best.transform.position.z))
					best = c.gameObject;
			return best;
		}

		// ---- Physics ------------------------------------------------------------------------

		static void StepPhysics (float dt)
		{
			// Bodies move only by their velocity and the forces added since the last step: no
			// gravity, drag or constraints, and colliders never push each other apart, whereas
			// Unity's physics applies gravity and resolves collisions.
			foreach (Rigidbody2D rb in Active<Rigidbody2D> ()) {
				rb.velocity += rb.force / rb.mass * dt;
				rb.force = Vector2.zero;
				if (rb.velocity != Vector2.zero)
					rb.transform.position += (Vector3)(rb.velocity * dt);
			}
			foreach (Rigidbody rb in Active<Rigidbody> ()) {
				rb.velocity += rb.force / rb.mass * dt;
				rb.force = Vector3.zero;
				if (rb.velocity != Vector3.zero)
					rb.transform.position += rb.velocity * dt;
			}
			HashSet<(Component, Component)> touching = new HashSet<(Component, Component)> ();
			// Only the Enter messages are sent, once when two bounds boxes begin to overlap; Unity
			// also sends the Stay and Exit messages and tests the colliders' real shapes.
			Contacts (Active<Collider2D> ().ToArray (), c => c.GetComponentInParent<Rigidbody2D> () != null, c => c.bounds, c => c.isTrigger, touching,
				(a, b) => Contact (a.gameObject, "OnTriggerEnter2D", b), (a, b) => Contact (a.gameObject, "OnCollisionEnter2D", new Collision2D { collider = b, otherCollider = a }));
			Contacts (Active<Collider> ().ToArray (), c => c.GetComponentInParent<Rigidbody> () != null, c => c.bounds, c => c.isTrigger, touching,
				(a, b) => Contact (a.gameObject, "OnTriggerEnter", b), (a, b) => Contact (a.gameObject, "OnCollisionEnter", new Collision { collider = b }));
			contacts = touching;
		}

		/// <summary>
		/// Two colliders whose bounds begin to overlap, one of them with a rigidbody, each get the
		/// trigger message when either is a trigger, else the collision message.
		/// </summary>
		static void Contacts<T> (T[] all, Func<T, bool> body, Func<T, Bounds> bounds, Func<T, bool> trigger, HashSet<(Component, Component)> touching,
			Action<T, T> onTrigger, Action<T, T> onCollision) where T : Component
		{
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++) {
					T a = all [i], b = all [j];
					if (a.gameObject == b.gameObject || !(body (a) || body (b)) || !bounds (a).Intersects (bounds (b)))
						continue;
					touching.Add ((a, b));
					if (contacts.Contains ((a, b)))
						continue;
					Action<T, T> send = trigger (a) || trigger (b) ? onTrigger : onCollision;
					send (a, b);
					send (b, a);
				}
		}

		static void Contact (GameObject go, string message, object other)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour> ())
				if (mb.awoken && Method (mb.GetType (), message, 1) is MethodInfo m)
					Run (() => m.Invoke (mb, new [] { other }));
		}

		// ---- Objects and the life cycle -----------------------------------------------------

		internal static void Attach (GameObject go, Component c)
		{
			c.go = go;
			go.components.Add (c);
			components.Add (c);
		}

		internal static void AddRoot (GameObject go) { roots.Add (go); }

		internal static void Reparent (Transform t, Transform parent)
		{
			if (t.parentTransform != null)
				t.parentTransform.children.Remove (t);
			else
				roots.Remove (t.gameObject);
			t.parentTransform = parent;
			if (parent != null)
				parent.children.Add (t);
			else if (!t.gameObject.prefab)
				roots.Add (t.gameObject);
		}

		internal static void Keep (Object obj)
		{
			Transform t = obj is GameObject g ? g.transform : ((Component)obj).transform;
			while (t.parent != null)
				t = t.parent;
			t.gameObject.kept = true;
		}

		internal static IEnumerable<GameObject> SceneObjects ()
		{
			Stack<Transform> open = new Stack<Transform> ();
			for (int i = roots.Count - 1; i >= 0; i--)
				open.Push (roots [i].transform);
			while (open.Count > 0) {
				Transform t = open.Pop ();
				yield return t.gameObject;
				for (int i = t.children.Count - 1; i >= 0; i--)
					open.Push (t.children [i]);
			}
		}

		/// <summary>
		/// Enabled components of a type on active objects of the scene.
		/// </summary>
		internal static IEnumerable<T> Active<T> () where T : Component
		{
			foreach (Component c in components.ToArray ())
				if (c is T t && !c.destroyed && c.go.activeInHierarchy && !(c is Behaviour b && !b.enabled) && !(c is Collider k && !k.enabled))
					yield return t;
		}

		internal static void RefreshTree (GameObject go)
		{
			foreach (Component c in go.components.ToArray ())
				Refresh (c);
			foreach (Transform child in go.transform.children.ToArray ())
				RefreshTree (child.gameObject);
		}

		/// <summary>
		/// Awake when the object is first active in the hierarchy, OnEnable and OnDisable as the
		/// behaviour goes live or not; an object that goes inactive loses its coroutines.
		/// </summary>
		internal static void Refresh (Component c)
		{
			if (suspended > 0 || !(c is MonoBehaviour mb))
				return;
			bool active = !mb.destroyed && mb.go.activeInHierarchy;
			if (active && !mb.awoken) {
				mb.awoken = true;
				Call (mb, "Awake");
				active = !mb.destroyed && mb.go.activeInHierarchy;
			}
			bool live = active && mb.enabled;
			if (live && !mb.live) {
				mb.live = true;
				Call (mb, "OnEnable");
			} else if (!live && mb.live) {
				mb.live = false;
				Call (mb, "OnDisable");
			}
			if (!active)
				coroutines.RemoveAll (r => r.owner == mb && (r.done = true));
		}

		internal static void QueueDestroy (Object obj) { destroyQueue.Add (obj); }

		static void DestroyObject (GameObject go)
		{
			if (go.destroyed)
				return;
			GameObject[] tree = Tree (go).ToArray ();
			foreach (GameObject g in tree)
				g.destroyed = true;
			if (go.transform.parentTransform != null)
				go.transform.parentTransform.children.Remove (go.transform);
			else
				roots.Remove (go);
			foreach (GameObject g in tree)
				foreach (Component c in g.components.ToArray ())
					DestroyComponent (c);
		}

		static IEnumerable<GameObject> Tree (GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToArray ())
				foreach (GameObject g in Tree (child.gameObject))
					yield return g;
		}

		static void DestroyComponent (Component c)
		{
			// A Transform on a live object is left alone without a word, where Unity logs an error
			// for trying to destroy a Transform.
			if (c is Transform && !c.go.destroyed)
				return;
			c.destroyed = true;
			Refresh (c);
			c.go.components.Remove (c);
			components.Remove (c);
			invokes.RemoveAll (i => i.owner == c);
		}

		// ---- Copies (Instantiate) -----------------------------------------------------------

		/// <summary>
		/// Copies the whole object with its children and components, the fields Unity would save
		/// copied, references inside the copied hierarchy pointing at the copies.
		/// </summary>
		internal static Object Clone (Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			Dictionary<object, object> map = new Dictionary<object, object> ();
			GameObject copy;
			suspended++;
			try {
				copy = CopyTree (source, null, map);
				copy.name = source.name + "(Clone)";
				copy.transform.position = position ?? source.transform.position;
				copy.transform.rotation = rotation ?? source.transform.rotation;
				foreach (var pair in map.ToArray ())
					if (pair.Key is Component from && !(from is Transform))
						CopyFields (from, pair.Value, map);
			} finally {
				suspended--;
			}
			if (suspended == 0)
				RefreshTree (copy);
			return (Object)map [original];
		}

		static GameObject CopyTree (GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject (source.name) { tag = source.tag, layer = source.layer };
			copy.selfActive = source.selfActive;
			map [source] = copy;
			map [source.transform] = copy.transform;
			if (parent != null)
				Reparent (copy.transform, parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
				if (!(c is Transform)) {
					Component n = (Component)Activator.CreateInstance (c.GetType ());
					Attach (copy, n);
					map [c] = n;
				}
			foreach (Transform child in source.transform.children)
				CopyTree (child.gameObject, copy.transform, map);
			return copy;
		}

		static bool IsEngine (Type t) { return t.Namespace != null && t.Namespace.StartsWith ("UnityEngine"); }

		static bool Saved (FieldInfo f)
		{
			return !f.IsNotSerialized && (f.IsPublic || f.IsDefined (typeof(SerializeField)));
		}

		static void CopyFields (object from, object to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType (); t != typeof(Component) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (Members | BindingFlags.DeclaredOnly))
					if (t != typeof(MonoBehaviour) && (IsEngine (t) || Saved (f)))
						f.SetValue (to, Remap (f.GetValue (from), map));
		}

		static object Remap (object v, Dictionary<object, object> map)
		{
			if (v == null || v is string || v.GetType ().IsPrimitive || v.GetType ().IsEnum)
				return v;
			if (v is Object o)
				return map.TryGetValue (o, out object m) ? m : o;
			if (v is Array a) {
				Array n = Array.CreateInstance (a.GetType ().GetElementType (), a.Length);
				for (int i = 0; i < a.Length; i++)
					n.SetValue (Remap (a.GetValue (i), map), i);
				return n;
			}
			if (v is IList l) {
				IList n = (IList)Activator.CreateInstance (v.GetType ());
				foreach (object x in l)
					n.Add (Remap (x, map));
				return n;
			}
			// Dictionaries are copied entry by entry here, though Unity's serializer does not save
			// a Dictionary field, so in Unity an instantiated copy keeps its field initializer's
			// value instead.
			if (v is IDictionary d) {
				IDictionary n = (IDictionary)Activator.CreateInstance (v.GetType ());
				foreach (DictionaryEntry e in d)
					n [e.Key] = Remap (e.Value, map);
				return n;
			}
			if (v.GetType ().IsClass && v.GetType ().IsSerializable && !(v is Delegate)) {
				object n = Activator.CreateInstance (v.GetType ());
				CopyFields (v, n, map);
				return n;
			}
			return v;
		}

		/// <summary>
		/// What Unity's serializer gives a new script: empty arrays, lists and strings, and an object
		/// for each serializable class field.
		/// </summary>
		internal static void InitSerialized (object o, int depth = 0)
		{
			// Nested serializable classes are filled only four levels deep here; Unity's
			// serializer goes on to a depth of 10.
			if (depth > 3 || IsEngine (o.GetType ()))
				return;
			foreach (FieldInfo f in o.GetType ().GetFields (Members))
				if (Saved (f) && f.GetValue (o) == null && !f.IsInitOnly) {
					Type t = f.FieldType;
					if (t.IsArray)
						f.SetValue (o, Array.CreateInstance (t.GetElementType (), 0));
					else if (t == typeof(string))
						f.SetValue (o, "");
					else if (t.IsClass && t.IsSerializable && !typeof(Object).IsAssignableFrom (t) && !typeof(Delegate).IsAssignableFrom (t) && t.GetConstructor (Type.EmptyTypes) != null) {
						object n = Activator.CreateInstance (t);
						InitSerialized (n, depth + 1);
						f.SetValue (o, n);
					}
				}
		}

		// ---- Messages, invokes and coroutines -----------------------------------------------

		static MethodInfo Method (Type type, string name, int parameters)
		{
			var key = (type, name, parameters);
			if (!methods.TryGetValue (key, out MethodInfo found)) {
				for (Type t = type; t != null && found == null; t = t.BaseType)
					found = t.GetMethods (Members | BindingFlags.DeclaredOnly).FirstOrDefault (m => m.Name == name && m.GetParameters ().Length == parameters);
				methods [key] = found;
			}
			return found;
		}

		static object Run (Func<object> call)
		{
			try {
				return call ();
			} catch (Exception e) {
				Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				Exceptions.Add (inner);
				Debug.LogError (inner);
				return null;
			}
		}

		static void Call (MonoBehaviour mb, string message)
		{
			MethodInfo m = Method (mb.GetType (), message, 0);
			if (m != null && Run (() => m.Invoke (mb, null)) is IEnumerator routine)
				StartCoroutine (mb, routine);
		}

		/// <summary>
		/// The method a message reaches: one taking the value (else one taking none), or one taking
		/// none when value is NoValue.
		/// </summary>
		static MethodInfo Receiver (Type type, string name, object value)
		{
			return value != NoValue ? Method (type, name, 1) ?? Method (type, name, 0) : Method (type, name, 0);
		}

		/// <summary>
		/// Calls a method by name with the value, or without one when value is NoValue.
		/// </summary>
		internal static object Invoke (MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = Receiver (mb.GetType (), name, value);
			if (m == null) {
				Debug.LogError ("Trying to call method " + mb.GetType ().Name + "." + name + " that does not exist or does not take these arguments.");
				return null;
			}
			return Run (() => m.Invoke (mb, m.GetParameters ().Length == 1 ? new [] { value } : null));
		}

		internal static void Send (GameObject go, string name, object value)
		{
			if (!go.activeInHierarchy)
				return;
			bool received = false;
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour> ())
				if (Receiver (mb.GetType (), name, value) != null) {
					received = true;
					if (Invoke (mb, name, value) is IEnumerator routine)
						StartCoroutine (mb, routine);
				}
			if (!received)
				Debug.LogError ("SendMessage " + name + " has no receiver!");
		}

		internal static void AddInvoke (MonoBehaviour mb, string name, float time, float rate)
		{
			invokes.Add (new Invocation { owner = mb, method = name, due = Time.now + time, rate = rate, frame = Time.frameCount });
		}

		internal static void CancelInvoke (MonoBehaviour mb, string name)
		{
			invokes.RemoveAll (i => i.owner == mb && (name == null || i.method == name));
		}

		static void RunInvokes ()
		{
			foreach (Invocation i in invokes.ToArray ())
				if (invokes.Contains (i) && i.frame < Time.frameCount && Time.now + 1e-6 >= i.due) {
					if (i.rate < 0)
						invokes.Remove (i);
					else
						i.due += i.rate;
					Invoke (i.owner, i.method, NoValue);
				}
		}

		internal static Coroutine StartCoroutine (MonoBehaviour mb, IEnumerator routine)
		{
			if (routine == null)
				return null;
			if (!mb.go.activeInHierarchy) {
				Debug.LogError ("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = mb, routine = routine };
			coroutines.Add (c);
			Step (c);
			return c;
		}

		internal static void StopCoroutine (Coroutine c)
		{
			if (c != null) {
				c.done = true;
				coroutines.Remove (c);
			}
		}

		static void Step (Coroutine c)
		{
			if (!(bool)(Run (() => c.routine.MoveNext ()) ?? false)) {
				StopCoroutine (c);
				return;
			}
			object wait = c.routine.Current;
			c.frame = Time.frameCount;
			if (wait is WaitForSeconds w)
				c.until = Time.now + w.seconds;
			else if (wait is IEnumerator inner)
				wait = StartCoroutine (c.owner, inner);
			c.wait = wait;
		}

		static bool Ready (Coroutine c)
		{
			if (c.frame >= Time.frameCount)
				return false;
			if (c.wait is WaitForSeconds)
				return Time.now + 1e-6 >= c.until;
			if (c.wait is WWW www)
				return www.isDone;
			if (c.wait is Coroutine other)
				return other.done;
			return true;
		}

		// ---- Scenes, sound and the log ------------------------------------------------------

		static string[] Scenes {
			get {
				if (scenes == null)
					scenes = File.ReadAllLines (Path.Combine (AppContext.BaseDirectory, "ProjectSettings", "EditorBuildSettings.txt"))
						.Select (s => s.Trim ()).Where (s => s.Length > 0).ToArray ();
				return scenes;
			}
		}

		internal static int SceneIndex (string name)
		{
			int index = Array.IndexOf (Scenes, name);
			if (index < 0)
				Debug.LogError ("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			return index;
		}

		internal static void RequestLoad (int index)
		{
			if (index >= Scenes.Length)
				Debug.LogError ("Cannot load scene: Invalid scene index " + index + ".");
			else if (index >= 0)
				pendingLoad = index;
		}

		static void DoLoad ()
		{
			int index = pendingLoad;
			pendingLoad = -1;
			foreach (GameObject root in roots.ToArray ())
				if (!root.kept)
					DestroyObject (root);
			mouseTarget = null;
			Application.loadedLevel = index;
			Application.loadedLevelName = Scenes [index];
			SceneLoaded?.Invoke (Scenes [index]);
			if (builders.TryGetValue (Scenes [index], out Action build))
				Build (build);
		}

		internal static void Played (AudioSource source) { SoundPlayed?.Invoke (source); }

		internal static void Write (string prefix, object message)
		{
			string line = prefix + message;
			Log.Add (line);
			Console.WriteLine (line);
		}
	}
}

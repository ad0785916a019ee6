// Stand-in for the Unity engine (UnityEngine): objects, components and the transform hierarchy.
// A destroyed object compares equal to null, as in Unity; the life cycle (Awake, OnEnable,
// OnDisable, Start, Update...) is run by Host, which plays the Unity player's part.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public string name {
			get { return this is Component c && c.go != null ? c.go.name : objectName; }
			set { if (this is Component c && c.go != null) c.go.name = value; else objectName = value; }
		}

		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return o != null; }
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name; }

		public static void Destroy (Object obj) { Host.QueueDestroy (obj); }
		public static void DontDestroyOnLoad (Object obj) { Host.Keep (obj); }

		public static Object Instantiate (Object original) { return Host.Clone (original, null, null); }
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) { return Host.Clone (original, position, rotation); }
		public static T Instantiate<T> (T original) where T : Object { return (T)Host.Clone (original, null, null); }
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Host.Clone (original, position, rotation); }
	}

	public sealed class GameObject : Object
	{
		internal bool selfActive = true, prefab, kept;
		internal readonly List<Component> components = new List<Component> ();

		public Transform transform { get; private set; }
		public string tag = "Untagged";
		public int layer;

		public GameObject () : this ("New Game Object") { }

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			Host.Attach (this, transform);
			Host.AddRoot (this);
		}

		public bool activeSelf { get { return selfActive; } }

		public bool activeInHierarchy {
			get {
				if (!selfActive || destroyed)
					return false;
				Transform p = transform.parent;
				return p == null ? !prefab : p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive (bool value)
		{
			if (selfActive == value)
				return;
			selfActive = value;
			Host.RefreshTree (this);
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof(T)); }

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			Host.InitSerialized (c);
			Host.Attach (this, c);
			Host.Refresh (c);
			return c;
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed)
					return t;
			return default(T);
		}

		public T[] GetComponents<T> ()
		{
			List<T> found = new List<T> ();
			foreach (Component c in components)
				if (c is T t && !c.destroyed)
					found.Add (t);
			return found.ToArray ();
		}

		/// <summary>
		/// Every ancestor is checked whether it is active or not, unlike Unity, whose
		/// GetComponentInParent by default skips components on inactive GameObjects.
		/// </summary>
		public T GetComponentInParent<T> ()
		{
			for (Transform t = transform; t != null; t = t.parent) {
				T c = t.gameObject.GetComponent<T> ();
				if (c != null)
					return c;
			}
			return default(T);
		}

		/// <summary>
		/// Calls the method on every MonoBehaviour of an active object, whatever its access; one that
		/// returns IEnumerator starts as a coroutine.
		/// </summary>
		public void SendMessage (string methodName) { Host.Send (this, methodName, Host.NoValue); }
		public void SendMessage (string methodName, object value) { Host.Send (this, methodName, value); }

		/// <summary>
		/// A name containing "/" is compared literally against each whole object name here, unlike
		/// Unity, where such a name is followed as a path down the hierarchy.
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject go in Host.SceneObjects ())
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		/// <summary>
		/// A tag that no active object carries gives null here even when the tag was never defined,
		/// unlike Unity, which throws a UnityException for an undefined tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag)
		{
			foreach (GameObject go in Host.SceneObjects ())
				if (go.tag == tag && go.activeInHierarchy)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }

		public T GetComponent<T> () { return go.GetComponent<T> (); }
		public T GetComponentInParent<T> () { return go.GetComponentInParent<T> (); }
		public void SendMessage (string methodName) { go.SendMessage (methodName); }
	}

	public class Behaviour : Component
	{
		bool enabledFlag = true;

		public bool enabled {
			get { return enabledFlag; }
			set {
				if (enabledFlag == value)
					return;
				enabledFlag = value;
				Host.Refresh (this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, live, started;

		public static void print (object message) { Debug.Log (message); }

		public Coroutine StartCoroutine (IEnumerator routine) { return Host.StartCoroutine (this, routine); }

		public Coroutine StartCoroutine (string methodName)
		{
			return StartCoroutine (Host.Invoke (this, methodName, Host.NoValue) as IEnumerator);
		}

		public void StopCoroutine (Coroutine routine) { Host.StopCoroutine (routine); }

		public void Invoke (string methodName, float time) { Host.AddInvoke (this, methodName, time, -1); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) { Host.AddInvoke (this, methodName, time, repeatRate); }
		public void CancelInvoke () { Host.CancelInvoke (this, null); }
		public void CancelInvoke (string methodName) { Host.CancelInvoke (this, methodName); }
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal int frame;
		internal double until;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public sealed class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Vector3 localScl = Vector3.one;

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler (value); } }

		public Vector3 lossyScale {
			get { return parentTransform == null ? localScl : Vector3.Scale (parentTransform.lossyScale, localScl); }
		}

		public Vector3 position {
			get { return parentTransform == null ? localPos : parentTransform.TransformPoint (localPos); }
			set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint (value); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint (Vector3 p) { return position + rotation * Vector3.Scale (lossyScale, p); }

		public Vector3 InverseTransformPoint (Vector3 p)
		{
			Vector3 s = lossyScale, q = Quaternion.Inverse (rotation) * (p - position);
			return new Vector3 (q.x / s.x, q.y / s.y, q.z / s.z);
		}

		public Transform parent { get { return parentTransform; } set { SetParent (value); } }
		public int childCount { get { return children.Count; } }
		/// <summary>
		/// An index out of range throws the list's ArgumentOutOfRangeException here, unlike Unity,
		/// which throws a UnityException saying the child is out of bounds.
		/// </summary>
		public Transform GetChild (int index) { return children [index]; }

		public void SetParent (Transform newParent) { SetParent (newParent, true); }

		public void SetParent (Transform newParent, bool worldPositionStays)
		{
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			Host.Reparent (this, newParent);
			if (worldPositionStays) {
				position = pos;
				rotation = rot;
				Vector3 ps = parentTransform == null ? Vector3.one : parentTransform.lossyScale;
				localScl = new Vector3 (scale.x / ps.x, scale.y / ps.y, scale.z / ps.z);
			}
			Host.RefreshTree (go);
		}

		/// <summary>
		/// A child by name, active or not; "a/b" goes down a path.
		/// </summary>
		public Transform Find (string path)
		{
			Transform t = this;
			foreach (string part in path.Split ('/')) {
				t = t.children.Find (c => c.gameObject.name == part);
				if (t == null)
					return null;
			}
			return t;
		}

		public void Rotate (float x, float y, float z) { localRot = localRot * Quaternion.Euler (x, y, z); }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class RangeAttribute : Attribute
	{
		/// <summary>
		/// Both limits are dropped here, unlike Unity's RangeAttribute, which keeps them in its min
		/// and max fields.
		/// </summary>
		public RangeAttribute (float min, float max) { }
	}
}

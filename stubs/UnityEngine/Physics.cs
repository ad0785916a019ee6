// Stand-in for the Unity engine (UnityEngine): 2D and 3D colliders and rigidbodies, point and
// sphere queries, and the contact events Host raises after each physics step. Boxes only, axis
// aligned; a 2D collider ignores z.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset;

		internal virtual Vector2 Size { get { return Vector2.one; } }

		public Bounds bounds {
			get {
				Vector3 s = transform.lossyScale, p = transform.position;
				Vector2 size = Size;
				return new Bounds (new Vector3 (p.x + offset.x * s.x, p.y + offset.y * s.y, 0),
					new Vector3 (Mathf.Abs (size.x * s.x), Mathf.Abs (size.y * s.y), 0));
			}
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;

		internal override Vector2 Size { get { return size; } }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;

		internal virtual Vector3 Size { get { return Vector3.one; } }

		public Bounds bounds {
			get { return new Bounds (transform.TransformPoint (center), Vector3.Scale (Size, transform.lossyScale)); }
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal override Vector3 Size { get { return size; } }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;
		internal Vector2 force;

		public void AddForce (Vector2 force) { this.force += force; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		internal Vector3 force;

		/// <summary>
		/// Pushes away from the explosion (lowered by upwardsModifier), fading to nothing at the
		/// radius.
		/// </summary>
		public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 from = explosionPosition - Vector3.up * upwardsModifier, d = transform.position - from;
			float distance = Vector3.Distance (transform.position, explosionPosition);
			if (distance <= explosionRadius)
				force += d.normalized * explosionForce * (1 - distance / explosionRadius);
		}
	}

	public class Collision2D
	{
		public Collider2D collider, otherCollider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public static class Physics2D
	{
		/// <summary>
		/// The enabled collider under the point, the one with the lowest z when several are.
		/// </summary>
		public static Collider2D OverlapPoint (Vector2 point) { return OverlapPoint (point, -1); }

		public static Collider2D OverlapPoint (Vector2 point, int layerMask)
		{
			Collider2D best = null;
			foreach (Collider2D c in Host.Active<Collider2D> ()) {
				Bounds b = c.bounds;
				if ((layerMask & (1 << c.gameObject.layer)) != 0 && b.Contains (new Vector3 (point.x, point.y, 0))
				    && (best == null || c.transform.position.z < best.transform.position.z))
					best = c;
			}
			return best;
		}
	}

	public static class Physics
	{
		public static Collider[] OverlapSphere (Vector3 position, float radius)
		{
			List<Collider> found = new List<Collider> ();
			foreach (Collider c in Host.Active<Collider> ()) {
				Vector3 min = c.bounds.min, max = c.bounds.max;
				Vector3 closest = new Vector3 (Mathf.Clamp (position.x, min.x, max.x), Mathf.Clamp (position.y, min.y, max.y), Mathf.Clamp (position.z, min.z, max.z));
				if (Vector3.Distance (closest, position) <= radius)
					found.Add (c);
			}
			return found.ToArray ();
		}
	}
}

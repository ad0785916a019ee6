// Stand-in for Simple Waypoint System (SWS) splineMove: moves its object along a waypoint polyline at
// a set speed through a DOTween tween, facing the way it goes; can be paused and resumed.
using UnityEngine;
using DG.Tweening;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public Vector3[] waypoints;	// world-space path, set by the host (the scene)
		public float speed = 5f;
		public Tweener tween;

		float resumeIn;

		// Puts the object on the first waypoint and plays the tween (duration = length / speed).
		public void StartMove()
		{
			if (tween != null)
				tween.killed = true;
			tween = null;
			if (waypoints == null || waypoints.Length == 0)
			{
				Debug.LogError(name + ": splineMove has no waypoints");
				return;
			}
			Vector3[] pts = (Vector3[])waypoints.Clone();
			float[] dist = new float[pts.Length];
			for (int i = 1; i < pts.Length; i++)
				dist[i] = dist[i - 1] + Vector3.Distance(pts[i - 1], pts[i]);
			float length = dist[pts.Length - 1];
			Transform tr = transform;
			tween = new Tweener(tr, speed > 0f ? length / speed : 0f, u =>
			{
				float d = u * length;
				int i = 1;
				while (i < pts.Length - 1 && dist[i] < d)
					i++;
				if (i >= pts.Length)
				{
					tr.position = pts[0];
					return;
				}
				float seg = dist[i] - dist[i - 1];
				Vector3 dir = pts[i] - pts[i - 1];
				tr.position = seg > 0f ? Vector3.Lerp(pts[i - 1], pts[i], (d - dist[i - 1]) / seg) : pts[i];
				if (seg > 0f)
					tr.rotation = Quaternion.Euler((float)-System.Math.Asin(Mathf.Clamp(dir.y / seg, -1f, 1f)) * 57.29578f, (float)System.Math.Atan2(dir.x, dir.z) * 57.29578f, 0f);
			});
			tween.Apply();
			tween.Play();
		}

		// Stops the tween; after seconds > 0 of scaled time it resumes by itself, 0 waits for Resume.
		public void Pause(float seconds = 0f)
		{
			if (tween == null)
				return;
			tween.playing = false;
			resumeIn = seconds;
		}

		public void Resume()
		{
			resumeIn = 0f;
			if (tween != null)
				tween.Play();
		}

		void Update()
		{
			if (resumeIn > 0f && (resumeIn -= Time.deltaTime) <= 0f)
				Resume();
		}
	}
}

/*
 * Checks tween-driven movers, shakes and sample scripts, building each case with Host.Build and
 * sampling transforms after set amounts of simulated time. Path creates a path whose pathName
 * equals its object name, and PathPlayer is pointed at it through that string. Near compares
 * vectors within a distance tolerance, 0.05 by default, because tweened values only come close to
 * their targets at a sampled time.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TweenTests : GameTest
{
	static void Near (Vector3 expected, Vector3 actual, float tolerance = 0.05f)
	{
		Assert.True (Vector3.Distance (expected, actual) < tolerance, "expected " + expected + ", was " + actual);
	}

	static void Path (string name, params Vector3[] nodes)
	{
		iTweenPath path = Make (name).AddComponent<iTweenPath> ();
		path.pathName = name;
		path.nodes = new List<Vector3> (nodes);
	}

	[Fact]
	public void PathPlayerMovesAlongItsPathAndBackAndScaleFromStartsAtThePath ()
	{
		PathPlayer mover = null, grower = null;
		Host.Build (() => {
			Path ("Wave", Vector3.zero, new Vector3 (2, 1, 0), new Vector3 (4, 0, 0));
			Path ("Grow", new Vector3 (3, 3, 3), new Vector3 (2, 2, 2));
			mover = Make ("mover").AddComponent<PathPlayer> ();
			mover.pathName = "Wave";
			mover.delay = 0.5f;
			mover.loopType = iTween.LoopType.pingPong;
			grower = Make ("grower").AddComponent<PathPlayer> ();
			grower.pathName = "Grow";
			// With ScaleFrom, the grower starts at the path's first node, (3, 3, 3), passes (2, 2,
			// 2) at 0.5 s and ends at its own scale of one.
			grower.toTransform = PathPlayer.ToTransform.ScaleFrom;
		});
		Host.Frame ();
		Near (new Vector3 (3, 3, 3), grower.transform.localScale);
		Host.Run (0.5f);
		// The 0.5 s delay holds the mover at the first node. From there it is expected at (2, 1,
		// 0) at 1 s and (4, 0, 0) at 1.5 s, and pingPong brings it back to the start by 3 s.
		Near (Vector3.zero, mover.transform.position);
		Near (new Vector3 (2, 2, 2), grower.transform.localScale);
		Host.Run (0.5f);
		Near (new Vector3 (2, 1, 0), mover.transform.position);
		Host.Run (0.5f);
		Near (new Vector3 (4, 0, 0), mover.transform.position);
		Near (Vector3.one, grower.transform.localScale);
		Host.Run (1.5f);
		Near (Vector3.zero, mover.transform.position);
	}

	[Fact]
	public void ShakesStayOnTheirAxesAndWithinTheirAmount ()
	{
		GameObject shaky = null, rocking = null;
		Host.Build (() => {
			Shaky shake = Make ("shaky").AddComponent<Shaky> ();
			shake.axis = "y";
			shake.floatUpto = 0.5f;
			rocking = Make ("rocking");
			rocking.AddComponent<itweenShakeRotationScript> ();
			shaky = shake.gameObject;
		});
		float most = 0;
		// Forty frames sample the shakes: shaky must stay on the y axis within 0.5, and rocking
		// must stay within 5 degrees on x and z.
		for (int i = 0; i < 40; i++) {
			Host.Frame ();
			Vector3 at = shaky.transform.position, angles = rocking.transform.eulerAngles;
			Assert.True (at.x == 0 && at.z == 0 && Mathf.Abs (at.y) <= 0.5f);
			most = Mathf.Max (most, Mathf.Abs (at.y));
			Assert.True (Mathf.Abs (Mathf.DeltaAngle (0, angles.x)) <= 5 && Mathf.Abs (Mathf.DeltaAngle (0, angles.z)) <= 5);
		}
		// A peak above 0.05 shows that the shake actually moved the object.
		Assert.True (most > 0.05f);
		Host.Run (1);
		// One second later shaky is back at the origin, while rocking is still turned away from
		// identity after 5 more seconds.
		Assert.Equal (Vector3.zero, shaky.transform.position);
		Host.Run (5);
		Assert.NotEqual (Quaternion.identity, rocking.transform.rotation);
	}

	[Fact]
	public void MoveMyObjectReachesItsXAsTheIndicatorShowsAndObjectMoveToPosPullsBackFirst ()
	{
		moveMyObject mover = null;
		objectMoveToPos child = null;
		Host.Build (() => {
			mover = Make ("mover").AddComponent<moveMyObject> ();
			mover.x = 3;
			mover.indicator = Make ("indicator", null, false);
			GameObject parent = Make ("parent");
			parent.transform.position = new Vector3 (10, 0, 0);
			child = Make ("child", parent).AddComponent<objectMoveToPos> ();
			child.pos = new Vector3 (1, 2, 0);
		});
		Host.Run (0.1f);
		// After 0.1 s the child has gone to negative local x and y, away from its target (1, 2),
		// before heading there.
		Assert.True (child.transform.localPosition.x < 0 && child.transform.localPosition.y < 0);
		Host.Run (0.4f);
		// At 0.5 s the mover is at 1.5, half of x = 3, and the indicator is still off; at 1 s it
		// reaches 3 and the indicator is on.
		Near (new Vector3 (1.5f, 0, 0), mover.transform.position);
		Assert.False (mover.indicator.activeSelf);
		Host.Run (0.5f);
		Near (new Vector3 (3, 0, 0), mover.transform.position);
		Assert.True (mover.indicator.activeSelf);
		// pos is local, so the parent's (10, 0, 0) plus (1, 2, 0) gives the world position (11, 2,
		// 0).
		Near (new Vector3 (11, 2, 0), child.transform.position);
	}

	[Fact]
	public void TheHelpersMoveAndScaleWhenTurnedOn ()
	{
		iTweenMoveHelper mover = null;
		iTweenScaleHelper scaler = null;
		Host.Build (() => {
			mover = Make ("mover", null, false).AddComponent<iTweenMoveHelper> ();
			mover.EndPoint = new Vector3 (2, 3, 0);
			scaler = Make ("scaler", null, false).AddComponent<iTweenScaleHelper> ();
			scaler.EndScale = new Vector3 (0.5f, 2, 1);
			scaler.time = 0.5f;
		});
		Host.Run (1);
		// The helpers do nothing while their objects are inactive.
		Assert.Equal (Vector3.zero, mover.transform.position);
		mover.gameObject.SetActive (true);
		scaler.gameObject.SetActive (true);
		Host.Run (0.3f);
		Vector3 moving = mover.transform.position;
		// y equals 1.5 times x because the move runs in a straight line toward (2, 3, 0).
		Assert.True (moving.x > 0 && moving.x < 2 && moving.y == moving.x * 1.5f);
		Host.Run (0.8f);
		Near (new Vector3 (2, 3, 0), mover.transform.position);
		Near (new Vector3 (0.5f, 2, 1), scaler.transform.localScale);
	}

	[Fact]
	public void TheSamplesMoveAndRockBackAndForthAndShowTheirInfo ()
	{
		GameObject mover = null;
		RotateSample rocker = null;
		Host.Build (() => {
			mover = Make ("mover");
			mover.AddComponent<MoveSample> ();
			rocker = Make ("rocker").AddComponent<RotateSample> ();
			rocker.xAngle = 0.125f;
			Make ("info").AddComponent<SampleInfo> ();
		});
		// The checks fall at cumulative times: the mover at (1, 0, 0) at 0.62 s, at (2, 0, 0) at
		// 1.17 s, back at zero at 2.27 s and at (2, 0, 0) again at 3.37 s; the rocker is at 45
		// degrees at 1.6 s and near 0 at 2.9 s.
		Host.Run (0.62f);
		Near (new Vector3 (1, 0, 0), mover.transform.position);
		Host.Run (0.55f);
		Near (new Vector3 (2, 0, 0), mover.transform.position);
		Host.Run (0.43f);
		Assert.Equal (45, rocker.transform.eulerAngles.x, 1);
		Host.Run (0.67f);
		Near (Vector3.zero, mover.transform.position);
		Host.Run (0.63f);
		Near (Vector3.zero, rocker.transform.eulerAngles, 0.5f);
		Host.Run (0.47f);
		Near (new Vector3 (2, 0, 0), mover.transform.position);
		// The text drawn by SampleInfo is expected among Host.Labels.
		Assert.Contains ("http://itween.pixelplacement.com", Host.Labels);
	}
}

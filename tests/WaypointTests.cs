/*
 * Checks waypoint movement scripts and their demo input handlers. Mover builds a splineMove with a
 * speed and waypoints, and each test adds the script under test to the same object. Near compares
 * single floats within 0.05. Keys and frames are fed through Host, and Host.Labels collects the
 * text drawn on screen, which the demo tests read.
 */
using UnityEngine;
using UnityEngine.AI;
using SWS;
using Xunit;

public class WaypointTests : GameTest
{
	static splineMove Mover (float speed, params Vector3[] waypoints)
	{
		splineMove move = Make ("mover").AddComponent<splineMove> ();
		move.speed = speed;
		move.waypoints = waypoints;
		return move;
	}

	static void Near (float expected, float actual)
	{
		Assert.True (Mathf.Abs (expected - actual) < 0.05f, "expected " + expected + ", was " + actual);
	}

	[Fact]
	public void RotationHelperAddsItsRotationAboutLocalXEachDuration ()
	{
		RotationHelper helper = null;
		Host.Build (() => {
			helper = Make ("wheel").AddComponent<RotationHelper> ();
			helper.rotation = 30;
			helper.duration = 1;
		});
		// At 30 degrees per one-second duration, 0.52 s gives about 15 degrees and 2.52 s about
		// 75, all about local x.
		Host.Run (0.52f);
		Near (15, helper.transform.localEulerAngles.x);
		Host.Run (2);
		Near (75, helper.transform.localEulerAngles.x);
		Assert.Equal (0, helper.transform.localEulerAngles.y);
	}

	[Fact]
	public void CameraInputDemoWaitsForTheUpArrowAndShowsItsInfoWhileStopped ()
	{
		CameraInputDemo demo = null;
		Host.Build (() => {
			demo = Mover (2, new Vector3 (1, 0, 0), new Vector3 (5, 0, 0)).gameObject.AddComponent<CameraInputDemo> ();
		});
		Host.Run (0.5f);
		// The camera demo holds the mover at the first waypoint and shows infoText until the up
		// arrow is pressed.
		Assert.Equal (new Vector3 (1, 0, 0), demo.transform.position);
		Assert.Contains (demo.infoText, Host.Labels);
		demo.ShowInformation ("Press up");
		Host.Frame ();
		Assert.Contains ("Press up", Host.Labels);
		Host.KeyDown (KeyCode.UpArrow);
		Host.Frame ();
		Host.KeyUp (KeyCode.UpArrow);
		Host.Run (1);
		// At speed 2, one second after the key the mover is at x = 3 with no label drawn. Later it
		// reaches (5, 0, 0) and shows the last message again.
		Near (3, demo.transform.position.x);
		Assert.Empty (Host.Labels);
		Host.Run (1.5f);
		Assert.Equal (new Vector3 (5, 0, 0), demo.transform.position);
		Assert.Contains ("Press up", Host.Labels);
	}

	[Fact]
	public void PathInputDemoMovesWithTheArrowsWithinThePathAndFacesBackGoingLeft ()
	{
		PathInputDemo demo = null;
		Host.Build (() => {
			demo = Mover (2, Vector3.zero, new Vector3 (3, 0, 0)).gameObject.AddComponent<PathInputDemo> ();
			demo.gameObject.AddComponent<Animator> ();
		});
		Animator animator = demo.GetComponent<Animator> ();
		Host.KeyDown (KeyCode.RightArrow);
		Host.Run (1);
		// Holding right at speed 2 gives x = 2 after one second, with Animator Speed 2 and the
		// object facing +x.
		Near (2, demo.transform.position.x);
		Assert.Equal (2, animator.GetFloat ("Speed"));
		Near (1, (demo.transform.rotation * Vector3.forward).x);
		Host.Run (1);
		Near (3, demo.transform.position.x);
		// At the end of the path, x = 3, progress stays at 1.5 and Speed drops to 0 while the key
		// is still held.
		Assert.Equal (1.5f, demo.progress);
		Assert.Equal (0, animator.GetFloat ("Speed"));
		Host.KeyUp (KeyCode.RightArrow);
		Host.KeyDown (KeyCode.LeftArrow);
		for (int i = 0; i < 25; i++) {
			Host.Frame ();
			// The object faces -x on every one of the 25 frames with left held, and by the end it
			// is back at x = 2.
			Near (-1, (demo.transform.rotation * Vector3.forward).x);
		}
		Near (2, demo.transform.position.x);
		Assert.Equal (2, animator.GetFloat ("Speed"));
		Host.KeyUp (KeyCode.LeftArrow);
		Host.Frame ();
		Assert.Equal (0, animator.GetFloat ("Speed"));
	}

	[Fact]
	public void EventCollisionTriggerAnswersItsContactsAndPushesAgentsAway ()
	{
		EventCollisionTrigger triggered = null, struck = null, deaf = null;
		GameObject agent = null, far = null;
		int calls = 0;
		Host.Build (() => {
			// Adds an EventCollisionTrigger with a box collider, either a trigger or solid, and
			// counts each event call in calls.
			EventCollisionTrigger Listening (string name, bool trigger)
			{
				EventCollisionTrigger e = Make (name).AddComponent<EventCollisionTrigger> ();
				e.gameObject.AddComponent<BoxCollider> ().isTrigger = trigger;
				e.myEvent.AddListener (() => calls++);
				return e;
			}
			triggered = Listening ("triggered", true);
			struck = Listening ("struck", false);
			deaf = Listening ("deaf", false);
			// deaf has onCollision turned off, so only triggered and struck add to calls on the
			// first frame, giving 2.
			deaf.onCollision = false;
			Make ("ball").AddComponent<BoxCollider> ().gameObject.AddComponent<Rigidbody> ();
			agent = Make ("agent");
			agent.transform.position = new Vector3 (3, 0, 0);
			agent.AddComponent<BoxCollider> ().isTrigger = true;
			agent.AddComponent<NavMeshAgent> ();
			agent.AddComponent<navMove> ();
			agent.AddComponent<Rigidbody> ();
			far = Make ("far");
			far.transform.position = new Vector3 (9, 0, 0);
			far.AddComponent<BoxCollider> ().gameObject.AddComponent<Rigidbody> ();
		});
		Host.Frame ();
		Assert.Equal (2, calls);
		// ApplyForce(50) is expected to stop and disable the nearby agent's NavMeshAgent, make its
		// collider solid and push it upward. The object far at x = 9 stays still.
		struck.ApplyForce (50);
		Host.Frame ();
		Assert.True (agent.GetComponent<NavMeshAgent> ().isStopped);
		Assert.False (agent.GetComponent<NavMeshAgent> ().enabled);
		Assert.False (agent.GetComponent<BoxCollider> ().isTrigger);
		Assert.True (agent.GetComponent<Rigidbody> ().velocity.y > 0);
		Assert.Equal (Vector3.zero, far.GetComponent<Rigidbody> ().velocity);
	}
}

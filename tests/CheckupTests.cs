/*
 * Drives a checkup in three steps within one built scene: four taps on a blood-pressure frame, one
 * tap on a blood-sample button, then a tap on a tube that changes the mom's and baby's lip
 * sprites. Lips, Button and Step are builders. Lips gives a face a renderer and named sprites so
 * an expression can be read back by sprite name. Button wires a tk2dButton to send a message to a
 * step. Step gives a step an inactive next object. Each stage is asserted right after its tap and
 * again after simulated time, so the timings in the asserts are part of what is checked.
 */
using UnityEngine;
using Xunit;

public class CheckupTests : GameTest
{
	/// <summary>
	/// Returns the renderer the face draws its expression on; the sprite names matter because the
	/// tube stage reads them back, expecting sad for the mom and lip3 for the baby.
	/// </summary>
	static SpriteRenderer Lips (MonoBehaviour face)
	{
		GameObject lips = Make ("lips", face.gameObject);
		Host.Set (face, "lipExpression", lips);
		Host.Set (face, "lips", new [] { Sprite ("rest"), Sprite ("lip2"), Sprite ("lip3"), Sprite ("sad") });
		return lips.AddComponent<SpriteRenderer> ();
	}

	/// <summary>
	/// The collider is what a tap at x on the line y 0 hits; the button then sends message to the
	/// target step's object.
	/// </summary>
	static GameObject Button (string name, float x, ClickEvents_Telrara target, string message)
	{
		GameObject go = Make (name);
		go.transform.position = new Vector3 (x, 0, 0);
		go.AddComponent<BoxCollider2D> ();
		tk2dButton button = go.AddComponent<tk2dButton> ();
		button.targetObject = target.gameObject;
		button.messageName = message;
		return go;
	}

	/// <summary>
	/// The next object starts inactive, and GameObject.Find only finds active objects, so a
	/// successful Find shows the step has switched it on.
	/// </summary>
	static ClickEvents_Telrara Step (string name, string next)
	{
		GameObject go = Make (name);
		go.AddComponent<NexTObjectToActivate> ().NextObject = Make (next, null, false);
		return go.AddComponent<ClickEvents_Telrara> ();
	}

	[Fact]
	public void FourPressesTakeTheBloodPressureThenTheSampleAndTheTubeFollow ()
	{
		SpriteRenderer mom = null, baby = null;
		ClickEvents_Telrara pressure = null, sample = null;
		AnimationHandler tube = null;
		Host.Build (() => {
			MainCamera ();
			Sounds (SoundName.B_P);
			mom = Lips (Make ("mom").AddComponent<MomyAnimationController> ());
			baby = Lips (Make ("baby").AddComponent<babyAnimationController> ());
			pressure = Step ("pressure", "sampleStep");
			(pressure.niddle = Make ("needle")).AddComponent<Animator> ().enabled = false;
			pressure.Bpframe1 = Make ("frame1", null, false);
			// frame2 sits at x 0, where every Tap(Vector3.zero) lands; frame1 starts hidden and is
			// expected to show only during a press.
			pressure.Bpframe2 = Button ("frame2", 0, pressure, "BpClicked");
			sample = Step ("sample", "tubeStep");
			sample.bloodsample = Make ("bloodSample", null, false);
			sample.ind = Make ("samplePointer");
			// Placed at x 2 so a tap at Vector3.right * 2 reaches it and not the pressure frame.
			sample.bloodButon = Button ("bloodButton", 2, sample, "BloodSampleOn");
			// Three child renderers; after the tap only the first is expected to stay enabled.
			for (int i = 0; i < 3; i++)
				Make ("part" + i, sample.bloodButon).AddComponent<SpriteRenderer> ();

			tube = Make ("tube").AddComponent<AnimationHandler> ();
			tube.transform.position = Vector3.left * 2;
			tube.gameObject.AddComponent<BoxCollider2D> ();
			tube.myAnimations = tube.gameObject.AddComponent<Animation> ();
			// With these settings the lip sprites are expected to change at the tap, and the tube
			// parent's renderer and collider to be off one second later.
			tube.animationDelayTime = 1;
			tube.expressionChangeTime = 0.5f;
			tube.selectAnimation = LipAnim.Sad;
			tube.selectBabyAnimation = LipAnim1.lip3;
			tube.indicator = Make ("tubePointer");
			(tube.TubeParent = Make ("tubeParent")).AddComponent<BoxCollider2D> ();
			tube.TubeParent.AddComponent<SpriteRenderer> ();
		});
		Host.Frame ();

		// Each press must play B_P, show frame1 and run the needle animator, with both reverting
		// within 0.2 s; the frame's collider stays on for presses 1 to 3, and on press 4 the
		// expected value press < 4 is false.
		for (int press = 1; press <= 4; press++) {
			Host.Tap (Vector3.zero);
			Assert.True (Playing (SoundName.B_P) && pressure.Bpframe1.activeSelf && pressure.niddle.GetComponent<Animator> ().enabled);
			Host.Run (0.2f);
			Assert.False (pressure.Bpframe1.activeSelf || pressure.niddle.GetComponent<Animator> ().enabled);
			Assert.Equal (press < 4, pressure.Bpframe2.GetComponent<BoxCollider2D> ().enabled);
		}
		// A further half second lets the pressure step switch on sampleStep.
		Host.Run (0.5f);
		Assert.NotNull (GameObject.Find ("sampleStep"));

		Host.Tap (Vector3.right * 2);
		Assert.True (sample.bloodsample.activeSelf && !sample.ind.activeSelf);
		for (int i = 0; i < 3; i++)
			Assert.Equal (i == 0, sample.bloodButon.transform.GetChild (i).GetComponent<SpriteRenderer> ().enabled);
		// Five seconds after the sample tap the step is expected to have hidden itself and turned
		// on tubeStep.
		Host.Run (5);
		Assert.True (!sample.gameObject.activeSelf && GameObject.Find ("tubeStep"));

		Host.Tap (tube.gameObject);
		Assert.True (mom.sprite.name == "sad" && baby.sprite.name == "lip3" && tube.myAnimations.isPlaying && !tube.indicator.activeSelf);
		Host.Run (1);
		Assert.False (tube.TubeParent.GetComponent<SpriteRenderer> ().enabled || tube.TubeParent.GetComponent<BoxCollider2D> ().enabled);
	}
}

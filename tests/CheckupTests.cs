using UnityEngine;
using Xunit;

public class CheckupTests : GameTest
{
	static SpriteRenderer Lips (MonoBehaviour face)
	{
		GameObject lips = Make ("lips", face.gameObject);
		Host.Set (face, "lipExpression", lips);
		Host.Set (face, "lips", new [] { Sprite ("rest"), Sprite ("lip2"), Sprite ("lip3"), Sprite ("sad") });
		return With<SpriteRenderer> (lips);
	}

	static GameObject Button (string name, float x, ClickEvents_Telrara target, string message)
	{
		GameObject go = Make (name);
		go.transform.position = new Vector3 (x, 0, 0);
		With<BoxCollider2D> (go);
		tk2dButton button = With<tk2dButton> (go);
		button.targetObject = target.gameObject;
		button.messageName = message;
		return go;
	}

	static ClickEvents_Telrara Step (string name, string next)
	{
		GameObject go = Make (name);
		With<NexTObjectToActivate> (go).NextObject = Make (next, null, false);
		return With<ClickEvents_Telrara> (go);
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
			mom = Lips (With<MomyAnimationController> (Make ("mom")));
			baby = Lips (With<babyAnimationController> (Make ("baby")));
			pressure = Step ("pressure", "sampleStep");
			With<Animator> (pressure.niddle = Make ("needle")).enabled = false;
			pressure.Bpframe1 = Make ("frame1", null, false);
			pressure.Bpframe2 = Button ("frame2", 0, pressure, "BpClicked");
			sample = Step ("sample", "tubeStep");
			sample.bloodsample = Make ("bloodSample", null, false);
			sample.ind = Make ("samplePointer");
			sample.bloodButon = Button ("bloodButton", 2, sample, "BloodSampleOn");
			for (int i = 0; i < 3; i++)
				With<SpriteRenderer> (Make ("part" + i, sample.bloodButon));

			tube = With<AnimationHandler> (Make ("tube"));
			tube.transform.position = Vector3.left * 2;
			With<BoxCollider2D> (tube.gameObject);
			tube.myAnimations = With<Animation> (tube.gameObject);
			tube.animationDelayTime = 1;
			tube.expressionChangeTime = 0.5f;
			tube.selectAnimation = LipAnim.Sad;
			tube.selectBabyAnimation = LipAnim1.lip3;
			tube.indicator = Make ("tubePointer");
			With<BoxCollider2D> (tube.TubeParent = Make ("tubeParent"));
			With<SpriteRenderer> (tube.TubeParent);
		});
		Host.Frame ();

		for (int press = 1; press <= 4; press++) {
			Host.Tap (Vector3.zero);
			Assert.True (Playing (SoundName.B_P) && pressure.Bpframe1.activeSelf && pressure.niddle.GetComponent<Animator> ().enabled);
			Host.Run (0.2f);
			Assert.False (pressure.Bpframe1.activeSelf || pressure.niddle.GetComponent<Animator> ().enabled);
			Assert.Equal (press < 4, pressure.Bpframe2.GetComponent<BoxCollider2D> ().enabled);
		}
		Host.Run (0.5f);
		Assert.NotNull (GameObject.Find ("sampleStep"));

		Host.Tap (Vector3.right * 2);
		Assert.True (sample.bloodsample.activeSelf && !sample.ind.activeSelf);
		for (int i = 0; i < 3; i++)
			Assert.Equal (i == 0, sample.bloodButon.transform.GetChild (i).GetComponent<SpriteRenderer> ().enabled);
		Host.Run (5);
		Assert.True (!sample.gameObject.activeSelf && GameObject.Find ("tubeStep"));

		Host.Tap (tube.gameObject);
		Assert.True (mom.sprite.name == "sad" && baby.sprite.name == "lip3" && tube.myAnimations.isPlaying && !tube.indicator.activeSelf);
		Host.Run (1);
		Assert.False (tube.TubeParent.GetComponent<SpriteRenderer> ().enabled || tube.TubeParent.GetComponent<BoxCollider2D> ().enabled);
	}
}

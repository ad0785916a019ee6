/*
 * Tests for the drag tools of the care scenes, each using one tool at (0, -3) with a Rigidbody2D
 * and giving it a different drag component. They check that a held tool lifts by moveAway, follows
 * the finger, swaps its sprite, starts its sound and particles, and goes home on release. They
 * also check that DragHh drops set off an Item_Script_f and its animation-end message, and that
 * bottleDraging sends its down, up and collision messages. Last, they check that
 * collisionDetector_Telrara drops set the mom's and baby's lips.
 */
using UnityEngine;
using Xunit;

public class CareDragTests : CareSceneTest
{
	GameObject tool;

	public CareDragTests ()
	{
		Host.Build (() => {
			Scene (SoundName.buttonpress, SoundName.dragdrop, SoundName.spray, SoundName.ouchithurt);
			tool = Box ("Tool", new Vector3 (0, -3, 0));
			tool.AddComponent<Rigidbody2D> ();
		});
	}

	/// <summary>
	/// Moves the held touch to a world point and runs one frame so that the drag follows it.
	/// </summary>
	static void Hold (Vector3 point)
	{
		Host.TouchMove (Host.ScreenPoint (point));
		Host.Frame ();
	}

	[Fact]
	public void AToolLiftsFollowsTheFingerAndGoesBackOnRelease ()
	{
		Sprite resting = Sprite ("resting"), held = Sprite ("held");
		GameObject pointer = Make ("Pointer");
		ParticleSystem bubbles = Make ("Bubbles").AddComponent<ParticleSystem> ();
		tool.AddComponent<SpriteRenderer> ().sprite = resting;
		Drag drag = tool.AddComponent<Drag> ();
		// With moveAway 0.5 the tool is expected half a unit above the touch: touching (0, -3)
		// puts it at (0, -2.5), and holding at (1, 1) puts it at (1, 1.5).
		drag.moveAway = 0.5f;
		drag.indicator = pointer;
		drag.particles = bubbles.gameObject;
		// Element 0 is the sprite expected at rest and element 1 the one expected while held.
		drag.spriteToChange = new [] { resting, held };

		Host.TouchDown (Host.ScreenPoint (new Vector3 (0, -3, 0)));
		Host.Frame ();
		Assert.True (tool.transform.position == new Vector3 (0, -2.5f, 0));
		Assert.Same (held, tool.GetComponent<SpriteRenderer> ().sprite);
		Assert.False (pointer.activeSelf);
		Assert.True (Playing (SoundName.buttonpress) && bubbles.isPlaying);
		Hold (new Vector3 (1, 1, 0));
		Assert.True (tool.transform.position == new Vector3 (1, 1.5f, 0));
		Host.TouchUp ();
		Host.Frame ();
		// Release puts the tool straight back where it started within the same frame, shows the
		// resting sprite again and stops the bubbles.
		Assert.True (tool.transform.position == new Vector3 (0, -3, 0));
		Assert.Same (resting, tool.GetComponent<SpriteRenderer> ().sprite);
		Assert.False (bubbles.isPlaying);
	}

	[Fact]
	public void ADropShowsTheItemAndItsAnimationEndMovesOn ()
	{
		GameObject target = null, icon = null, hint = null, layer = null, next = null, current = null;
		Host.Build (() => {
			tool.AddComponent<DragHh> ();
			current = Make ("Current");
			next = Make ("Next", null, false);
			icon = Make ("Icon");
			hint = Make ("Hint");
			layer = Make ("Layer", null, false);
			target = Box ("Wound", new Vector3 (0, 2, 0), current);
			target.AddComponent<SpriteRenderer> ().enabled = false;
			target.AddComponent<Animator> ().enabled = false;
			Item_Script_f item = target.AddComponent<Item_Script_f> ();
			item.Item = target;
			item.Item_Icon = icon;
			item.Hint_Item = hint;
			item.Layer = layer;
			item.nextPacket = next;
			item.currentPacket = current;
		});
		// A drop at (1.5, 0), off the wound, shows the icon and hint and leaves the layer off with
		// no drop sound.
		Host.Drag (new Vector3 (0, -3, 0), new Vector3 (1.5f, 0, 0));
		Assert.True (icon.activeSelf && hint.activeSelf);
		Assert.False (layer.activeSelf || Playing (SoundName.dragdrop));

		// A drop on the wound sends the tool home, hides the icon and hint, shows the layer, plays
		// the drop sound and enables the wound's renderer and Animator.
		Host.Drag (new Vector3 (0, -3, 0), new Vector3 (0, 2, 0));
		Assert.True (tool.transform.position == new Vector3 (0, -3, 0));
		Assert.False (icon.activeSelf || hint.activeSelf);
		Assert.True (layer.activeSelf && Playing (SoundName.dragdrop));
		Assert.True (target.GetComponent<SpriteRenderer> ().enabled && target.GetComponent<Animator> ().enabled);

		// The spray sound is started first so the test can see After_Anim stop it, swap the
		// current packet for the next and make a Task_Complition copy at (-2.5, 0, 0).
		ProjectManager.PlaySound (SoundName.spray, true);
		target.SendMessage ("After_Anim");
		Assert.True (next.activeSelf);
		Assert.False (current.activeSelf || Playing (SoundName.spray));
		Assert.True (Particle () == new Vector3 (-2.5f, 0, 0));
	}

	[Fact]
	public void ABottleDroppedOnItsTargetSendsItsMessageOnceAndGoesBackOnRelease ()
	{
		GameObject mouth = null, pupil = null;
		ParticleSystem milk = null;
		Host.Build (() => {
			mouth = Box ("Mouth", new Vector3 (0, 2, 0));
			mouth.AddComponent<Animator> ();
			mouth.AddComponent<ColorController> ();
			bottleDraging bottle = tool.AddComponent<bottleDraging> ();
			bottle.detectCollisionWithThisObject = bottle.targetMouseUpDown = mouth;
			bottle.messageNameOnCollision = "SetDefault";
			bottle.SendMessageOnMouseDown = bottle.SendMessageOnMouseUp = true;
			bottle.messageNameDown = "StartTransparency";
			bottle.messageNameUp = "StopTransparency";
			bottle.particle = milk = Make ("Milk").AddComponent<ParticleSystem> ();
			pupil = Make ("Pupil");
			EyeMovement eye = pupil.AddComponent<EyeMovement> ();
			eye.eye = Make ("Eye");
			eye.XminClampValue = eye.YminClampValue = -1;
			eye.XmaxClampValue = eye.YmaxClampValue = 0.1f;
		});
		// Touching down moves the pupil to (0, -0.15), and holding the tool at (2, 0) moves it to
		// (0.1, 0), the X clamp's upper bound.
		Host.TouchDown (Host.ScreenPoint (new Vector3 (0, -3, 0)));
		Host.Frame ();
		Assert.True (pupil.transform.position == new Vector3 (0, -0.15f, 0));
		Hold (new Vector3 (2, 0, 0));
		Assert.True (pupil.transform.position == new Vector3 (0.1f, 0, 0));
		Host.TouchUp ();
		Host.Frame ();
		Assert.True (tool.transform.position == new Vector3 (0, -3, 0));

		Host.TouchDown (Host.ScreenPoint (new Vector3 (0, -3, 0)));
		Host.Frame ();
		// Held above the mouth, the tool stays between y 1 and 2.5 instead of following to 3, and
		// the milk plays until release.
		Hold (new Vector3 (0, 2.5f, 0));
		Hold (new Vector3 (0, 3, 0));
		Assert.InRange (tool.transform.position.y, 1, 2.5f);
		Assert.True (milk.isPlaying);
		Host.TouchUp ();
		Host.Frame ();
		Assert.True (tool.transform.position == new Vector3 (0, -3, 0));
		Assert.False (milk.isPlaying);
		// The first touch and release add two triggers. The second adds three, with a single
		// DefaultState between them, even though the tool stays on the mouth over two frames.
		Assert.Equal (new [] { "StartTransparency255", "StartTransparency0", "StartTransparency255", "DefaultState", "StartTransparency0" }, mouth.GetComponent<Animator> ().triggers);
	}

	[Fact]
	public void ADropSetsTheLipsByItsMessageAndHidesWhatWasDroppedUnlessShower ()
	{
		Sprite[] lips = { Sprite ("rest"), Sprite ("ouch"), Sprite ("smile"), Sprite ("sad"), Sprite ("happy") };
		SpriteRenderer momLips = null, babyLips = null;
		GameObject bath = null, bathDone = null, baby = null;
		Host.Build (() => {
			tool.AddComponent<DragHh> ();
			MomyAnimationController mom = Make ("Mom").AddComponent<MomyAnimationController> ();
			mom.lipExpression = Make ("MomLips");
			mom.lips = lips;
			momLips = mom.lipExpression.AddComponent<SpriteRenderer> ();
			babyAnimationController babyFace = Make ("Baby").AddComponent<babyAnimationController> ();
			babyFace.lipExpression = Make ("BabyLips");
			babyFace.lips = lips;
			babyLips = babyFace.lipExpression.AddComponent<SpriteRenderer> ();
			bath = Box ("Bath", new Vector3 (-1.5f, 2, 0), null, true);
			bathDone = Make ("BathDone", null, false);
			collisionDetector_Telrara detector = bath.AddComponent<collisionDetector_Telrara> ();
			detector.msg = "ouch";
			detector.shower = true;
			detector.ObjectToBeActivate = bathDone;
			baby = Box ("BabyArm", new Vector3 (1.5f, 2, 0), null, true);
			baby.AddComponent<collisionDetector_Telrara> ().msg = "babyouch";
		});
		// The bath detector has shower set, so it hides itself and shows BathDone but leaves the
		// tool active. Mom's lips show ouch and the baby's show smile, and two seconds later mom's
		// are back at rest.
		Host.Drag (new Vector3 (0, -3, 0), new Vector3 (-1.5f, 2, 0));
		Assert.Equal ("ouch", momLips.sprite.name);
		Assert.Equal ("smile", babyLips.sprite.name);
		Assert.True (Playing (SoundName.ouchithurt) && Playing (SoundName.dragdrop));
		Assert.False (bath.activeSelf);
		Assert.True (bathDone.activeSelf && tool.activeSelf);
		Host.Run (2);
		Assert.Equal ("rest", momLips.sprite.name);

		// The arm detector, without shower, hides both itself and the dropped tool; only the
		// baby's lips change, and they are back at rest within 1.5 seconds.
		Host.Drag (new Vector3 (0, -3, 0), new Vector3 (1.5f, 2, 0));
		Assert.Equal ("rest", momLips.sprite.name);
		Assert.Equal ("ouch", babyLips.sprite.name);
		Assert.False (baby.activeSelf || tool.activeSelf);
		Host.Run (1.5f);
		Assert.Equal ("rest", babyLips.sprite.name);
	}
}

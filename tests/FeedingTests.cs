/*
 * Checks two feeding stages. In the first, a held glass is moved across four shake triggers; each
 * trigger hides itself and shows its fruit, and the milk unlocks only on the fourth counted shake,
 * with a re-enabled trigger restarting the count. In the second, the blender's ShakeDone and
 * MilkEnd messages are sent, then food is dragged into a mouth collider, and the test follows the
 * eat sounds, the plate moving away and the thinking bubble. Both rely on fixed world positions
 * and on Host touch and run calls to advance time.
 */
using UnityEngine;
using Xunit;

public class FeedingTests : CareSceneTest
{
	[Fact]
	public void TheFourthShakeCountsAcrossTriggersAndEnablingOneStartsTheCountAgain ()
	{
		GameObject glass = null, milk = null, milkPointer = null;
		GameObject[] triggers = new GameObject[4], fruits = new GameObject[4];
		Host.Build (() => {
			MainCamera ();
			milk = Make ("Milk");
			milk.AddComponent<BoxCollider2D> ().enabled = false;
			milk.AddComponent<iTweenScaleHelper> ().enabled = false;
			milk.transform.localScale = new Vector3 (0.5f, 0.5f, 1);
			milkPointer = Make ("MilkPointer", null, false);
			glass = Box ("Glass", new Vector3 (0, -4, 0));
			glass.AddComponent<Rigidbody2D> ();
			glass.AddComponent<DragHh> ();
			for (int i = 0; i < 4; i++) {
				// i % 2 * 4 - 2 gives x and i / 2 * 3 gives y, so the triggers sit at (-2,0),
				// (2,0), (-2,3) and (2,3).
				triggers [i] = Box ("Shake" + i, new Vector3 (i % 2 * 4 - 2, i / 2 * 3, 0), null, true);
				ShakeScene shake = triggers [i].AddComponent<ShakeScene> ();
				shake.ObjToOn = fruits [i] = Make ("Fruit" + i, null, false);
				shake.milk = milk;
				shake.milkIndicator = milkPointer;
				shake.Dragable = glass;
			}
		});
		// The press lands on the glass at (0,-4), and one frame passes before any move, so the
		// later moves carry the glass.
		Host.TouchDown (Host.ScreenPoint (new Vector3 (0, -4, 0)));
		Host.Frame ();
		// Moves the held glass onto trigger i and expects that trigger hidden and its fruit shown,
		// then moves to (0,1.5), which lies between the rows and away from every trigger.
		void Shake (int i)
		{
			Host.TouchMove (Host.ScreenPoint (triggers [i].transform.position));
			Host.Run (0.04f);
			Assert.False (triggers [i].activeSelf);
			Assert.True (fruits [i].activeSelf);
			Host.TouchMove (Host.ScreenPoint (new Vector3 (0, 1.5f, 0)));
			Host.Run (0.04f);
		}
		Shake (0);
		// Switching trigger 0 back on restarts the count. With this shake and shakes 1 and 2 the
		// count is three, so the milk stays locked until Shake(3), the fourth after the restart
		// and the fifth in all.
		triggers [0].SetActive (true);
		Shake (0);
		Shake (1);
		Shake (2);
		Assert.True (glass.activeSelf);
		Assert.False (milkPointer.activeSelf || milk.GetComponent<BoxCollider2D> ().enabled);
		Shake (3);
		Assert.False (glass.activeSelf);
		Assert.True (milkPointer.activeSelf && milk.GetComponent<BoxCollider2D> ().enabled);
		// One second after unlocking, the milk should have grown from scale 0.5 to 1.
		Host.Run (1);
		Assert.True (milk.transform.localScale == Vector3.one);
	}

	[Fact]
	public void TheShakeEndsThenTheChosenFoodIsEatenAndThePlateLeaves ()
	{
		GameObject cap = null, shaken = null, fruitPointer = null, plate = null, pack = null, piece = null, food = null, bubble = null, camera = null;
		GameObject[] eatables = new GameObject[11], glasses = new GameObject[5];
		StartShaking shaking = null;
		Host.Build (() => {
			Scene (SoundName.eat, SoundName.tasty, SoundName.gameplay);
			camera = GameObject.Find ("Main Camera");
			FruitsChanger fruits = Make ("Fruits").AddComponent<FruitsChanger> ();
			fruits.index = 12;
			fruits.indicator = fruitPointer = Make ("FruitPointer", null, false);
			shaking = Make ("Blender").AddComponent<StartShaking> ();
			shaking.cap = cap = Make ("Cap", null, false);
			shaking.Shaked = shaken = Make ("Shaken", null, false);
			// Even-indexed glasses start active; after ShakeDone only glasses 1 and 3 are expected
			// on, so the message flips which glasses show.
			for (int i = 0; i < 5; i++)
				glasses [i] = Make ("Glass" + i, null, i % 2 == 0);
			shaking.ShakeGlass = glasses;
			plate = Make ("Plate");
			for (int i = 0; i < 11; i++)
				eatables [i] = Make ("Eatable" + i, plate, false);
			plate.AddComponent<PlatesFruits> ().Eatables = eatables;
			pack = Make ("Pack", plate);
			piece = Make ("Piece", pack);
			piece.transform.localPosition = new Vector3 (1, 1, 0);
			food = Box ("Food", new Vector3 (0, -3, 0), pack);
			food.AddComponent<Rigidbody2D> ();
			food.AddComponent<DragHh> ();
			MouthCollider mouth = Box ("Mouth", new Vector3 (0, 2, 0), null, true).AddComponent<MouthCollider> ();
			mouth.thinkingbubble = bubble = Make ("ThinkingBubble", null, false);
			mouth.fruitPlate = plate;
			mouth.fruitsPackParent = pack;
			mouth.fruitsPack = new [] { food };
			mouth.fruitspackChildArray = new [] { piece };
		});
		// Before shakeIsDone is set, ShakeDone is expected to leave the gameplay music off. Once
		// it is set, the music must start and the camera must return to (0,0,-10) from (3,0,-10).
		shaking.SendMessage ("ShakeDone");
		Assert.False (Playing (SoundName.gameplay));
		camera.transform.position = new Vector3 (3, 0, -10);
		shaking.shakeIsDone = true;
		shaking.SendMessage ("ShakeDone");
		Assert.True (Playing (SoundName.gameplay));
		Assert.True (camera.transform.position == new Vector3 (0, 0, -10));
		Assert.True (glasses [1].activeSelf && glasses [3].activeSelf);
		Assert.False (glasses [0].activeSelf || glasses [2].activeSelf || glasses [4].activeSelf);
		// MilkEnd shows the cap, the shaken blender and the fruit pointer, hides the blender
		// itself and shows the last eatable, at index 10.
		shaking.SendMessage ("MilkEnd");
		Assert.True (cap.activeSelf && shaken.activeSelf && fruitPointer.activeSelf);
		Assert.False (shaking.gameObject.activeSelf);
		Assert.True (eatables [10].activeSelf);

		// Drags the food from (0,-3) to the mouth at (0,2) over one second; the eat sound is
		// expected to start between 0.14 and 0.16 s later.
		Host.Drag (new Vector3 (0, -3, 0), new Vector3 (0, 2, 0), 1);
		Host.Run (0.14f);
		Assert.False (Playing (SoundName.eat));
		Host.Run (0.02f);
		Assert.True (Playing (SoundName.eat) && Playing (SoundName.tasty));
		Assert.False (food.activeSelf);
		// On eating, the piece moves from local (1,1,0) to (0,0,-1) and a particle is spawned.
		Assert.True (piece.transform.localPosition == new Vector3 (0, 0, -1));
		Assert.NotNull (Particle ());
		// By 0.3 s the plate is moving left while the pack still shows. The pack goes within the
		// next 0.08 s, the plate reaches x -10 by about 1.3 s, and 0.06 s later the bubble shows
		// and the plate is hidden.
		Host.Run (0.3f);
		Assert.True (pack.activeSelf);
		Assert.True (plate.transform.position.x < 0);
		Host.Run (0.08f);
		Assert.False (pack.activeSelf);
		Host.Run (0.92f);
		Assert.True (plate.activeSelf);
		Assert.Equal (-10, plate.transform.position.x);
		Assert.False (bubble.activeSelf);
		Host.Run (0.06f);
		Assert.True (bubble.activeSelf);
		Assert.False (plate.activeSelf);
	}
}

/*
 * Drives two scenes built in code, a bedtime scene and a steering mini-game, and checks the full
 * loop between them. The constructor registers a builder for each scene with Host, and each
 * builder fills fields that the test reads after Host.LoadScene. The test must load "Sleeping"
 * first, because the fields are set only when a builder runs. Its timed Host.Run steps add up, so
 * each assertion depends on the time already spent by the steps before it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SleepingAndAmbulanceTests : GameTest
{
	/// <summary>
	/// slots is filled by the Sleeping builder, while snores is allocated once here and its five
	/// entries are refilled each time that builder runs.
	/// </summary>
	GameObject[] slots, snores = new GameObject[5];
	GameObject ambulance;
	indicatorController blanket, sleep;
	JoyStickHandler stick;

	public SleepingAndAmbulanceTests ()
	{
		Host.Register ("Sleeping", () => {
			Sounds (SoundName.dragdrop, SoundName.timetosleep, SoundName.hurry_up);
			GameObject lamp = Make ("Lamp"), snorting = Make ("snorting", null, false);
			lamp.AddComponent<Button> ().enabled = false;
			// The order matters because the test reads slots by index (1 sleeping, 3 and 4 eyes, 5
			// hurryUp), and the same array is handed to sleep as its objects to activate.
			slots = new [] { Make ("hint"), Make ("sleeping", null, false), lamp, Make ("eye1"), Make ("eye2"), Make ("hurryUp", null, false) };
			// Only the eye slots, indices 3 and 4, get an Image and a SpriteOnOff, and the test
			// later checks whether these were switched on or removed.
			for (int i = 3; i < 5; i++) {
				slots [i].AddComponent<Image> ();
				slots [i].AddComponent<SpriteOnOff> ();
			}
			snortingAnimation snore = snorting.AddComponent<snortingAnimation> ();
			// Each snore image is given a quarter second, and the test's timed checks on snores
			// depend on this value.
			snore.timeForEachImage = 0.25f;
			for (int i = 0; i < 5; i++)
				snores [i] = Make ("z" + i, snorting, false);
			snore.textureArray = snores;
			blanket = Make ("blanketStep").AddComponent<indicatorController> ();
			GameObject cover = Make ("blanket");
			cover.AddComponent<Animator> ().enabled = false;
			blanket.objectsToBeActivated = new [] { Make ("blanketPointer"), cover, lamp };
			blanket.lampIndi = Make ("lampPointer", null, false);
			sleep = Make ("lampStep").AddComponent<indicatorController> ();
			sleep.objectsToBeActivated = slots;
			sleep.snorting = snorting;
			sleep.nightScene = Make ("night", null, false);
			sleep.oxygen = Make ("oxygen", null, false);
		});
		Host.Register ("MiniGame", () => {
			MainCamera ();
			Sounds (SoundName.buttonpress);
			// The ambulance starts at (0, -3), and its Rigidbody2D is where the test reads the
			// velocity after a stop.
			ambulance = Arrow ("ambulance", 0, -3);
			ambulance.tag = "Player";
			ambulance.AddComponent<Rigidbody2D> ();
			GameObject goal = Arrow ("hospital", 3, 3);
			// The hospital collider is a trigger, so the ambulance passes into it instead of being
			// blocked.
			goal.GetComponent<BoxCollider2D> ().isTrigger = true;
			goal.AddComponent<minigameFinalPosition> ();
			control_moves up = Arrow ("up", -3, -4).AddComponent<control_moves> ();
			up.moving_obj = ambulance;
			up.msg = "up";
			JoyStickMoves right = Arrow ("right", -1, -4).AddComponent<JoyStickMoves> ();
			right.ambulance = ambulance;
			right.msg = "right";
			stick = Make ("joystick").AddComponent<JoyStickHandler> ();
			stick.ambulance = ambulance;
			stick.speed = 50;
		});
	}

	/// <summary>
	/// Places a named object at (x, y, 0) with a 2D box collider, so touches and triggers can hit
	/// it.
	/// </summary>
	static GameObject Arrow (string name, float x, float y)
	{
		GameObject go = Make (name);
		go.transform.position = new Vector3 (x, y, 0);
		go.AddComponent<BoxCollider2D> ();
		return go;
	}

	/// <summary>
	/// Presses at the screen position of the named object for 0.38 s, then releases and runs one
	/// more frame so the release is seen; for example, a hold on "up" is expected to take the
	/// ambulance from y = -3 to y = -1.
	/// </summary>
	static void Hold (string button)
	{
		Host.TouchDown (Host.ScreenPoint (GameObject.Find (button).transform.position));
		Host.Run (0.38f);
		Host.TouchUp ();
		Host.Frame ();
	}

	[Fact]
	public void TheLampPutsTheMomToSleepThenTheAmbulanceDrivesBackToTheOxygen ()
	{
		Host.LoadScene ("Sleeping");
		Assert.True (sleep.nightScene.activeSelf && !sleep.oxygen.activeSelf);
		blanket.SendMessage ("Blanket");
		blanket.SendMessage ("LampIndicator");
		// Index 1 is the cover, whose Animator was built disabled, so an enabled Animator here
		// shows that the Blanket message turned it on.
		Assert.True (Playing (SoundName.dragdrop) && blanket.objectsToBeActivated [1].GetComponent<Animator> ().enabled && blanket.lampIndi.activeSelf);

		sleep.SendMessage ("lamp");
		Host.Frame ();
		// After the lamp, the SpriteOnOff on slots[3] is expected to be gone, while slots[4] keeps
		// its own until later.
		Assert.True (Playing (SoundName.timetosleep) && slots [1].activeSelf && slots [3].GetComponent<Image> ().enabled && !slots [0].activeSelf && !slots [3].GetComponent<SpriteOnOff> ());
		Host.Run (1.54f);
		Assert.Equal (new [] { true, false, false, false, false }, System.Array.ConvertAll (snores, image => image.activeSelf));
		Host.Run (3.5f);
		Assert.True (slots [4].GetComponent<SpriteOnOff> () && !slots [1].activeSelf && !sleep.snorting.activeSelf);
		Host.Run (2);
		Assert.True (slots [5].activeSelf && Playing (SoundName.hurry_up));
		Host.Run (3);
		// 1.54 + 3.5 + 2 + 3 gives 10.04 s after the lamp, and by then the game is expected to
		// have moved to MiniGame.
		Assert.Equal ("MiniGame", Application.loadedLevelName);

		Hold ("up");
		Assert.Equal (-1, ambulance.transform.position.y, 3);
		Hold ("right");
		Assert.Equal (2, ambulance.transform.position.x, 3);
		stick.SendMessage ("Right");
		Host.Run (0.2f);
		// Right only turns the ambulance to 270 degrees about z, and RightTurn is what then moves
		// it past x = 2.
		Assert.Equal (270, ambulance.transform.eulerAngles.z, 3);
		stick.SendMessage ("RightStop");
		stick.SendMessage ("RightTurn");
		Host.Run (0.2f);
		Assert.True (ambulance.transform.position.x > 2);
		stick.SendMessage ("RightStop");
		// RightStop is expected to zero the Rigidbody2D velocity and not just end the turn.
		Assert.Equal (Vector2.zero, ambulance.GetComponent<Rigidbody2D> ().velocity);
		stick.SendMessage ("MoveUp");
		Host.Run (4);
		Assert.Equal ("Sleeping", Application.loadedLevelName);
		// On the return the Sleeping scene is expected to show oxygen and hide night, the reverse
		// of what it showed on the first load.
		Assert.True (sleep.oxygen.activeSelf && !sleep.nightScene.activeSelf);
	}
}

/*
 * Two scene tests for care steps built in code. The first covers the diaper change with its four
 * flip tabs followed by the powder, and the second covers the baby bath with shampoo, sponge, soap
 * wash and shampoo wash. Each places colliders at known world points and then taps, drags, runs
 * scene time and sends animation-end messages by name. The checks are which objects show, which
 * components are enabled and where things end up.
 */
using UnityEngine;
using Xunit;

public class BathAndCleaningTests : GameTest
{
	GameObject back, diaper, powder;
	diaperFliping[] tabs = new diaperFliping[4];

	public BathAndCleaningTests ()
	{
		Host.Build (() => {
			MainCamera ();
			back = Make ("BackButton");
			back.AddComponent<tk2dButton> ();
			back.AddComponent<BoxCollider> ();
			diaper = Make ("diaper", null, false);
			// fold, hand and diaper are shared by every tab, and dirt sits at the root so the test
			// can check that it is gone by name.
			GameObject fold = Make ("fold", diaper), hand = Make ("hand", diaper), dirt = Make ("dirt");
			fold.AddComponent<BoxCollider2D> ();
			for (int i = 0; i < 4; i++) {
				GameObject go = Make ("tab" + i, diaper);
				// The tabs stand one unit apart at y = -3, with x from -1.5 to 1.5, and each has a
				// half-unit collider, so a drag from a tab's centre hits only that tab.
				go.transform.position = new Vector3 (i - 1.5f, -3, -1);
				go.AddComponent<BoxCollider2D> ().size = Vector2.one / 2;
				go.AddComponent<AudioSource> ();
				diaperFliping tab = tabs [i] = go.AddComponent<diaperFliping> ();
				tab.OtherObject = fold;
				tab.FlipingObj = Make ("flap" + i, diaper);
				// With rotationAngle 90, the test expects tab 3's flap at a world y angle of 270
				// right after that tab's single flip.
				tab.rotationAngle = 90;
				tab.hand = hand;
				tab.main = diaper;
				tab.dirtToHide = dirt;
			}
			powderAnim powdering = (powder = Make ("powder", null, false)).AddComponent<powderAnim> ();
			powdering.Child = Make ("puff", powder);
			(powdering.powderMain = Make ("powderMain")).AddComponent<SpriteRenderer> ().enabled = false;
			// The diaper button at x = -2 is the one with ExtraButtons, and the powder button sits
			// at x = 2; both are at y = 2, where the taps below land.
			Button (-2, diaper).ExtraButtons = true;
			Button (2, powder);
		});
		Host.Frame ();
	}

	/// <summary>
	/// Adds a tap target at (x, 2) whose mainWorking opens item; every button lists both diaper and
	/// powder as its other items.
	/// </summary>
	mainWorking Button (float x, GameObject item)
	{
		GameObject go = Make (item.name + "Button");
		go.transform.position = new Vector3 (x, 2, 0);
		go.AddComponent<BoxCollider2D> ();
		mainWorking button = go.AddComponent<mainWorking> ();
		button.MainItem = item;
		button.otherItems = new [] { diaper, powder };
		return button;
	}

	static void Flip (diaperFliping tab)
	{
		// A flip is a drag from the tab's world position to the origin.
		Host.Drag (tab.transform.position, Vector3.zero);
	}

	[Fact]
	public void TheFourthTabFlippedEndsTheDiaperThenThePowderPlays ()
	{
		// Opening the diaper shows it and disables both the back button's BoxCollider and its
		// tk2dButton. A tap on the powder button while the diaper is open leaves the powder
		// hidden.
		Host.Tap (new Vector3 (-2, 2, 0));
		Assert.True (diaper.activeSelf && !back.GetComponent<BoxCollider> ().enabled && !back.GetComponent<tk2dButton> ().enabled);
		Host.Tap (new Vector3 (2, 2, 0));
		Assert.False (powder.activeSelf);
		// Tab 0 is flipped before each of tabs 0, 1 and 2, so it is flipped six times and tabs 1
		// and 2 once each. A second later the diaper is still up, so repeated flips of the same
		// tabs do not end it.
		for (int i = 0; i < 3; i++) {
			Flip (tabs [0]);
			Flip (tabs [i]);
		}
		Host.Run (1);
		Assert.True (diaper.activeSelf);
		// The fourth distinct tab ends the step: within half a second the diaper is closed, the
		// dirt object is destroyed and the back button's tk2dButton is on again.
		Flip (tabs [3]);
		Assert.Equal (270, tabs [3].FlipingObj.transform.eulerAngles.y, 3);
		Host.Run (0.5f);
		Assert.True (!diaper.activeSelf && !GameObject.Find ("dirt") && back.GetComponent<tk2dButton> ().enabled);

		// The loop runs twice to show that the powder can be opened again after its ending has
		// played.
		for (int i = 0; i < 2; i++) {
			Host.Tap (new Vector3 (2, 2, 0));
			Assert.True (powder.activeSelf && back.GetComponent<BoxCollider> ().enabled);
			Assert.False (back.GetComponent<tk2dButton> ().enabled);
			// The puff is moved off the origin so the next check can see endingAnim put it back at
			// zero, turn on powderMain's renderer and re-enable the back button.
			powder.transform.GetChild (0).position = Vector3.one;
			powder.SendMessage ("endingAnim");
			Assert.True (GameObject.Find ("powderMain").GetComponent<SpriteRenderer> ().enabled && back.GetComponent<tk2dButton> ().enabled);
			Assert.Equal (Vector3.zero, powder.transform.GetChild (0).position);
		}
	}
}

public class BabyBathTests : GameTest
{
	/// <summary>
	/// Every item gets a collider, trigger or not, and a disabled Animator, so Animating can tell
	/// which items a step switched on.
	/// </summary>
	static GameObject Item (string name, float x, float y, bool active = true, bool trigger = false)
	{
		GameObject go = Make (name, null, active);
		go.transform.position = new Vector3 (x, y, 0);
		go.AddComponent<BoxCollider2D> ().isTrigger = trigger;
		go.AddComponent<Animator> ().enabled = false;
		return go;
	}

	/// <summary>
	/// Makes a tk2dButton at x = -3 that sends message to the shower object; soapButton is at y = 4
	/// and rinseButton at y = -4, which is where the taps below land.
	/// </summary>
	static GameObject Button (string name, float y, ShowerBabybath shower, string message)
	{
		tk2dButton button = Item (name, -3, y).AddComponent<tk2dButton> ();
		button.targetObject = shower.gameObject;
		button.messageName = message;
		return button.gameObject;
	}

	/// <summary>
	/// GameObject.Find returns only active objects, so this is false both for inactive objects and
	/// for destroyed ones.
	/// </summary>
	static bool Shows (string name)
	{
		return GameObject.Find (name) != null;
	}

	static bool Animating (string name)
	{
		return GameObject.Find (name).GetComponent<Animator> ().enabled;
	}

	[Fact]
	public void TheShampooTheSpongeAndTheWashesGoStepByStep ()
	{
		GameObject bottle = null, sponge = null, body = null;
		ShowerBabybath shower = null;
		Host.Build (() => {
			MainCamera ();
			(bottle = Item ("bottle", 3, 0)).AddComponent<Rigidbody2D> ();
			(sponge = Item ("sponge", 3, -2, false)).AddComponent<Rigidbody2D> ();
			sponge.AddComponent<Drag> ().enabled = false;
			(sponge.GetComponent<Drag> ().particles = Make ("foam")).AddComponent<ParticleSystem> ();
			NextObjectBabyBath pour = Item ("head", 0, 2, true, true).AddComponent<NextObjectBabyBath> ();
			pour.currentObj = pour.ShampoBottleAnim = bottle;
			pour.playAnimation = Make ("pour", null, false);
			pour.soapCollider = Make ("soapCollider");
			pour.StartCouroutine = true;
			pour.nextObj = pour.Spung = sponge;
			pour.nextcollider = body = Item ("body", 0, -1, false, true);
			pour.nextindicator = Make ("spongePointer", null, false);
			NextObjectBabyBath rub = body.AddComponent<NextObjectBabyBath> ();
			rub.currentObj = sponge;
			rub.spungisOn = rub.foamImages = true;
			rub.shampoImage = Item ("shampooImage", 5, 5, false);
			rub.FoamSpread = Make ("foamSpread", null, false);
			rub.FoamStillImage = Make ("foamStill", null, false);
			rub.nextObj = Make ("showerStep", null, false);

			shower = Make ("shower").AddComponent<ShowerBabybath> ();
			shower.soapWash = Make ("soapWash", null, false);
			shower.shampowash = Make ("shampooWash", null, false);
			shower.soapWashIndicator = Make ("soapPointer");
			shower.shampoWashIndicator = Make ("shampooPointer");
			shower.itemsToTurnAnimations = new [] { Item ("tap", 5, 5), Item ("water", 5, 5) };
			shower.nextPackets = new [] { Make ("rinse", null, false), Make ("sponge2"), Make ("towel", null, false) };
			shower.nextPackets [1].AddComponent<Drag> ().enabled = false;
			GameObject soap = Make ("soap");
			// The same soap object fills four slots next to the soap button, and after the soap
			// wash the test expects soap to be gone.
			shower.destoryObjects = new [] { soap, soap, soap, soap, Button ("soapButton", 4, shower, "SoapWash") };
			shower.destoryImages = true;
			shower.foamMask = Item ("foamMask", 5, 5);
			shower.shampo = Make ("shampoo");
			Button ("rinseButton", -4, shower, "ShampoWash");
			(shower.teddy = Make ("teddy")).AddComponent<SpriteRenderer> ();
			Make ("wetTeddy", shower.teddy, false);
		});
		Host.Frame ();

		// Moving the bottle onto the head's trigger starts the pour. After 3 seconds the pour
		// shows, the bottle animates, soapCollider is hidden, body shows and the sponge's Drag is
		// enabled.
		bottle.transform.position = Vector3.up * 2;
		Host.Frame ();
		Host.Run (3);
		Assert.True (Shows ("pour") && Animating ("bottle") && !Shows ("soapCollider") && Shows ("body") && sponge.GetComponent<Drag> ().enabled);

		// Dragging the sponge onto the body and then sending the two animation-end messages first
		// spreads the foam, then leaves the still foam and the shower step in its place.
		Host.Drag (sponge.transform.position, body.transform.position);
		body.SendMessage ("ShampoImage");
		Assert.True (Shows ("foamSpread") && Animating ("shampooImage"));
		body.SendMessage ("FoamImage");
		Assert.True (Shows ("foamStill") && Shows ("showerStep") && !Shows ("foamSpread"));

		// The soap button shows the soap wash, runs the water animation and disables the button
		// itself. Two seconds later the soap and the wash are gone, the towel shows and the second
		// sponge's Drag is on.
		Host.Tap (new Vector3 (-3, 4, 0));
		Assert.True (Shows ("soapWash") && Animating ("water") && !GameObject.Find ("soapButton").GetComponent<tk2dButton> ().enabled);
		Host.Run (2);
		Assert.True (!Shows ("soap") && !Shows ("soapWash") && Shows ("towel") && shower.nextPackets [1].GetComponent<Drag> ().enabled);

		// The rinse button runs the shampoo wash and its mask animation and removes the shampoo.
		// After 2.2 seconds the wash is gone, the teddy's renderer is off and its wet child shows.
		Host.Tap (new Vector3 (-3, -4, 0));
		Assert.True (Shows ("shampooWash") && Animating ("foamMask") && !Shows ("shampoo"));
		Host.Run (2.2f);
		Assert.True (!Shows ("shampooWash") && !shower.teddy.GetComponent<SpriteRenderer> ().enabled && Shows ("wetTeddy"));
	}
}

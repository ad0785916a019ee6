/*
 * Checks the surgery scene from the marker line to the closed sheet, and the timing of single,
 * twin and triplet deliveries. Part builds a piece with a collider, a disabled SpriteRenderer and
 * a disabled Animator, so Drawn and Shown can later tell whether the scene scripts switched them
 * on. Tool adds a Rigidbody2D to a Part at (0, 4). Delivery builds the baby packet and wires its
 * Baby_Script_f; the registered Surgery_Scene uses it, and the theory also uses it on its own.
 * Drop moves a tool onto a target and runs a frame, and Drag sweeps an object sideways over one
 * second.
 */
using UnityEngine;
using Xunit;

public class SurgeryAndDeliveryTests : GameTest
{
	GameObject babyPacket, stitches, boy, boy2, girl, baby, marker, markerIcon, cutterPacket, cutter, cutterIcon, skinPacket, left, right, tool, sheet, injection, chord;

	static GameObject Part (string name, float x, float y, GameObject parent = null)
	{
		GameObject go = Make (name, parent);
		go.transform.position = new Vector3 (x, y, 0);
		go.AddComponent<BoxCollider2D> ();
		// Both components start disabled, so any enabled state seen later comes from the scene
		// scripts.
		go.AddComponent<SpriteRenderer> ().enabled = false;
		go.AddComponent<Animator> ().enabled = false;
		return go;
	}

	static GameObject Tool (string name)
	{
		// Tools sit at (0, 4), away from the parts, until Drop places them.
		return Part (name, 0, 4).AddComponent<Rigidbody2D> ().gameObject;
	}

	static void Drop (GameObject tool, GameObject target)
	{
		tool.transform.position = target.transform.position;
		Host.Frame ();
	}

	static void Drag (GameObject go, float x)
	{
		// Only x changes and y is kept, so every drag follows a horizontal line.
		Host.Drag (go.transform.position, new Vector3 (x, go.transform.position.y, 0), 1);
	}

	static bool Drawn (GameObject go)
	{
		return go.GetComponent<SpriteRenderer> ().enabled;
	}

	static bool Shown (GameObject go)
	{
		return Drawn (go) && go.GetComponent<Animator> ().enabled;
	}

	void Delivery ()
	{
		MainCamera ();
		Sounds (SoundName.baby_crying, SoundName.its_a_boy, SoundName.remove_layer);
		// Host.Set assigns this list to the script's member named "particle", and the
		// Task_Complition entry is the prefab whose clone the test later finds after the marker
		// step.
		Host.Set (Make ("Particles").AddComponent<particles_script> (), "particle", new System.Collections.Generic.List<particleclass> {
			new particleclass { id = Particle_name.Task_Complition, particles = Host.Prefab ("Task_Complition").AddComponent<ParticleSystem> () }
		});
		babyPacket = Make ("babyPacket", null, false);
		// The baby is a child of babyPacket, and boy, boy2 and girl all sit at (5, 5) inside the
		// same packet.
		Baby_Script_f script = (baby = Part ("baby", 0, -2, babyPacket)).AddComponent<Baby_Script_f> ();
		script.boy = boy = Part ("boy", 5, 5, babyPacket);
		script.boy2 = boy2 = Part ("boy2", 5, 5, babyPacket);
		script.girl = girl = Part ("girl", 5, 5, babyPacket);
		script.currentPacket = babyPacket;
		// stitchPacket is the next packet, separate from stitches_layer, which the test watches.
		script.nextPacket = Make ("stitchPacket");
		script.stitches_layer = stitches = Make ("stitches", null, false);
	}

	[Fact]
	public void TheSurgeryGoesFromTheMarkerToTheDeliveryAndTheClosedSheet ()
	{
		Host.Register ("Surgery_Scene", () => {
			Delivery ();
			Marker_Script_f pen = (marker = Part ("marker", 0, -1)).AddComponent<Marker_Script_f> ();
			pen.Marker = marker;
			pen.Marker_icon = markerIcon = Tool ("markerIcon");
			pen.indication = Make ("markerPointer");
			pen.Current_Packet = Make ("markerPacket");
			pen.Next_Packet = cutterPacket = Make ("cutterPacket", null, false);

			Drag_Cutter_f cut = (cutter = Part ("cutter", 1, -2, cutterPacket)).AddComponent<Drag_Cutter_f> ();
			cut.Cutter = cutter;
			cut.Cutter_icon = cutterIcon = Tool ("cutterIcon");
			cut.Marker_line_Packet = marker;
			cut.first_layer_Packet = Make ("firstLayer", null, false);
			cut.Current_Packet = cutterPacket;
			cut.Next_Packet = skinPacket = Make ("skinPacket", null, false);

			left = Part ("left", -1, -3, skinPacket);
			right = Part ("right", 1, -3, skinPacket);
			// The right skin layer's collider starts off, and the test handles the left layer
			// first.
			right.GetComponent<BoxCollider2D> ().enabled = false;
			tool = Tool ("skinTool");
			GameObject pointer8 = Make ("pointer8", null, false), pointer9 = Make ("pointer9", null, false);
			foreach (GameObject layer in new [] { left, right }) {
				Skin_Seprate_Script_f skin = layer.AddComponent<Skin_Seprate_Script_f> ();
				// Both layers get the same setup and differ only in msg, "tool" for left and
				// "tool1" for right.
				skin.msg = layer == left ? "tool" : "tool1";
				skin.Skin_S_T = skin.first_layer = left;
				skin.Skin_S_T1 = skin.first_layer_left = right;
				skin.Skin_S_T_icon = tool;
				skin.Indicator8 = pointer8;
				skin.Indicator9 = pointer9;
				skin.Current_Packet = skinPacket;
				skin.Next_Packet = babyPacket;
			}

			AnimationObjectCaller caller = (sheet = Part ("sheet", 3, 3)).AddComponent<AnimationObjectCaller> ();
			sheet.AddComponent<SceneEnded_Telrara> ();
			caller.FoldedBaby = new [] { Sprite ("folded1"), Sprite ("folded2") };
			caller.sheetindicator = Make ("sheetPointer");
			caller.injection = injection = Make ("injection", null, false);
			caller.chord1 = Part ("chord1", 0, 0);
			caller.chord2 = chord = Part ("chord2", 0, 0);
			foreach (GameObject moved in new [] { injection, caller.chord1, chord }) {
				moved.AddComponent<iTweenMoveHelper> ().EndPoint = new Vector3 (-1, 1, 0);
				// These move helpers start disabled, and after the sheet messages the test expects
				// the chord and the injection at their EndPoint, (-1, 1, 0).
				moved.GetComponent<iTweenMoveHelper> ().enabled = false;
			}
			CompletionParticle completion = Make ("CompletionParticle").AddComponent<CompletionParticle> ();
			completion.treatmentCompleted = Make ("treatmentCompleted", null, false);
			Make ("Stars", completion.gameObject).AddComponent<ParticleSystem> ();
		});
		Host.LoadScene ("Surgery_Scene");
		Drag (marker, 3);
		Drop (markerIcon, marker);
		Drag (marker, -2);
		// A leftward drag leaves the marker at x = 0, and the next rightward drag stops at 2.4
		// instead of reaching 3.
		Assert.Equal (0, marker.transform.position.x);
		Drag (marker, 3);
		Assert.Equal (new Vector3 (2.4f, -1, 0), marker.transform.position);
		Assert.True (cutterPacket.activeSelf && GameObject.Find ("Task_Complition(Clone)"));

		Drop (cutterIcon, cutter);
		Drag (cutter, -4);
		// The leftward cut stops at x = -2.82 instead of reaching -4.
		Assert.Equal (new Vector3 (-2.82f, -2, 0), cutter.transform.position);
		Assert.True (GameObject.Find ("firstLayer") && skinPacket.activeSelf && !marker.activeSelf);

		Drop (tool, left);
		Host.Tap (left);
		Assert.True (Shown (left) && Playing (SoundName.remove_layer));
		left.SendMessage ("packet_tool");
		// packet_tool is expected to hide the left layer and stop the remove_layer sound.
		Assert.False (Drawn (left) || Playing (SoundName.remove_layer));
		Drop (tool, right);
		Host.Tap (right);
		Assert.True (Shown (right) && !tool.activeSelf);
		right.SendMessage ("packet_tool1");

		// A fixed seed makes the random outcome repeatable, and with seed 1 the tap is expected to
		// show the boy.
		Random.InitState (1);
		Host.Tap (baby);
		Assert.True (Shown (boy) && Playing (SoundName.its_a_boy) && Playing (SoundName.baby_crying));
		Host.Run (2.5f);
		// After 2.5 s the stitches layer is on, the baby packet is off and the crying has stopped.
		Assert.True (stitches.activeSelf && !babyPacket.activeSelf && !Playing (SoundName.baby_crying));

		sheet.SendMessage ("InjectionCaller");
		Assert.True (injection.activeSelf);
		sheet.SendMessage ("MedicineOff");
		Assert.False (injection.activeSelf);
		sheet.SendMessage ("ItweenOfChords");
		sheet.SendMessage ("SheetClose");
		// SheetClose is expected to leave chord2 showing the last folded sprite.
		Assert.Equal ("folded2", chord.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.True (!Drawn (sheet) && GameObject.Find ("treatmentCompleted"));
		Host.Run (1.1f);
		// After 1.1 s both moved objects are at the shared EndPoint.
		Assert.True (chord.transform.position == new Vector3 (-1, 1, 0) && injection.transform.position == chord.transform.position);
		Host.Run (2.5f);
		Assert.Equal ("CharacterSelection", Application.loadedLevelName);
	}

	/// <summary>
	/// Each row gives the kind stored in PlayerPrefs, the taps it needs, and the times from which
	/// boy2, girl and the stitches show; 9 lies past every checked moment. For example, the triplet
	/// row expects the boy before 1.5 s, boy2 from 1.5 s to 3 s, the girl from 3 s and stitches
	/// from 5.5 s. With girlAt 0, the single row expects the girl from the first moment.
	/// </summary>
	[Theory]
	[InlineData ("single", 1, 9, 0, 2.5f)]
	[InlineData ("twin", 2, 9, 1.5f, 4)]
	[InlineData ("triplet", 3, 1.5f, 3, 5.5f)]
	public void EachTapOfTheSetDeliversABabyOnItsTimeAndNoLaterTapCounts (string kind, int taps, float boy2At, float girlAt, float stitchesAt)
	{
		PlayerPrefs.SetString ("baby", kind);
		Host.Build (Delivery);
		// Delivery leaves the packet inactive, so it is switched on here.
		babyPacket.SetActive (true);
		Random.InitState (0);
		float start = Time.time;
		for (int i = 0; i < taps; i++)
			Host.Tap (baby);
		// Two extra moments around stitchesAt are sorted in with the fixed ones so Host.Run only
		// moves forward. start + moment - Time.time turns each absolute moment into the wait that
		// remains.
		float[] moments = { 0.1f, 1.2f, 2, 3.2f, stitchesAt - 0.1f, stitchesAt + 0.1f };
		System.Array.Sort (moments);
		foreach (float moment in moments) {
			Host.Run (start + moment - Time.time);
			// An extra tap at 1.2 s must not count, so no crying may start.
			if (moment == 1.2f) {
				Host.Tap (baby);
				Assert.False (Playing (SoundName.baby_crying));
			}
			Assert.Equal (moment >= girlAt, Shown (girl));
			Assert.Equal (moment >= boy2At && moment < girlAt, Shown (boy2));
			// The boy is expected only before both of the later babies appear.
			Assert.Equal (moment < boy2At && moment < girlAt, Shown (boy));
			Assert.Equal (moment >= stitchesAt, stitches.activeSelf);
		}
	}
}

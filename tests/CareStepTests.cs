/*
 * Gives every care scene test its camera, sounds and particle sources, and tests how the steps
 * hand over to each other. Scene builds a particles_script with two particle prefabs, and Particle
 * reports the newest copy of one and renames it, so that each call only sees copies made after the
 * last. The first test walks a chain of tap, layer and timed steps. The second takes the injection
 * scene through its final message and back to the selection scene.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// What every care scene holds: the camera, its sounds and the particles the steps copy from.
/// </summary>
public abstract class CareSceneTest : GameTest
{
	protected static void Scene (params SoundName[] names)
	{
		MainCamera ();
		Sounds (names);
		// The list is stored in the script's particle member through Host.Set, each entry pairing
		// an id with its prefab's ParticleSystem; copies show up as the prefab name plus (Clone).
		Host.Set (Make ("Particles").AddComponent<particles_script> (), "particle", new List<particleclass> {
			new particleclass { id = Particle_name.Task_Complition, particles = Host.Prefab ("Task_Complition").AddComponent<ParticleSystem> () },
			new particleclass { id = Particle_name.Ending_celebrations, particles = Host.Prefab ("Ending_celebrations").AddComponent<ParticleSystem> () }
		});
	}

	/// <summary>
	/// Where a copy of the particle made since the last look stands, null when none was made.
	/// </summary>
	protected static Vector3? Particle (string name = "Task_Complition")
	{
		GameObject copy = GameObject.Find (name + "(Clone)");
		if (copy == null)
			return null;
		// Renaming hides the copy from the next Find, so a later call returns null unless a new
		// copy has been made.
		copy.name = "seen";
		return copy.transform.position;
	}

	/// <summary>
	/// Makes a box at position under parent when one is given, with a trigger collider when trigger
	/// is true.
	/// </summary>
	protected static GameObject Box (string name, Vector3 position, GameObject parent = null, bool trigger = false)
	{
		GameObject go = Make (name, parent);
		go.transform.position = position;
		go.AddComponent<BoxCollider2D> ().isTrigger = trigger;
		return go;
	}
}

public class CareStepTests : CareSceneTest
{
	[Fact]
	public void TapsAndTimedStepsTurnEachStepOffAndTheNextOn ()
	{
		GameObject first = null, second = null, third = null, fourth = null, last = null, pointer = null, dirty = null, clean = null, tool = null, hint = null;
		Host.Build (() => {
			Scene (SoundName.buttonpress, SoundName.puch);
			first = Make ("First");
			second = Make ("Second", null, false);
			third = Make ("Third", null, false);
			fourth = Make ("Fourth", null, false);
			last = Make ("Last", null, false);
			pointer = Make ("Pointer", null, false);
			NextPacket_Script_f next = Box ("Start", Vector3.zero, first).AddComponent<NextPacket_Script_f> ();
			next.nextPacket = second;
			next.currentPacket = first;
			next.Indication = pointer;
			dirty = Make ("Dirty", second);
			clean = Make ("Clean", second, false);
			Second_layer_Script_f layer = Box ("Skin", new Vector3 (1, 2, 0), second).AddComponent<Second_layer_Script_f> ();
			layer.Layer1 = dirty;
			layer.Layer2 = clean;
			layer.nextPacket = third;
			layer.currentPacket = second;
			tool = Make ("Tool", null, false);
			hint = Make ("Hint");
			ActivateOrDeactivateObjects items = third.AddComponent<ActivateOrDeactivateObjects> ();
			items.itemsToBeActivated = new [] { tool };
			items.itemsToBeDeactivated = new [] { hint, third };
			items.delaytimeForCoroutine = 1;
			items.nextPacket = fourth;
			ActivateNextPacket timed = fourth.AddComponent<ActivateNextPacket> ();
			timed.nextPacket = last;
			timed.CurrentPacket = fourth;
			timed.delayforCoroutine = 0.5f;
		});
		// Tapping Start swaps First for Second, shows the pointer, plays the press sound and makes
		// a particle copy at (-2.5, 0, 0).
		Host.Tap (Vector3.zero);
		Assert.True (second.activeSelf && pointer.activeSelf);
		Assert.False (first.activeSelf);
		Assert.True (Playing (SoundName.buttonpress));
		Assert.True (Particle () == new Vector3 (-2.5f, 0, 0));

		// Tapping the skin at (1, 2) swaps the dirty layer for the clean one, shows Third and,
		// through Third's ActivateOrDeactivateObjects, shows the tool at once.
		Host.Tap (new Vector3 (1, 2, 0));
		Assert.True (clean.activeSelf && third.activeSelf && tool.activeSelf);
		Assert.False (dirty.activeSelf || second.activeSelf);
		Assert.True (Playing (SoundName.puch));

		// The paired runs bracket each delay: a particle copy appears between 0.96 and 1 second,
		// Third and the hint give way to Fourth between 1.26 and 1.32 seconds, and Last replaces
		// Fourth between 0.44 and 0.48 seconds after that.
		Host.Run (0.96f);
		Assert.Null (Particle ());
		Host.Run (0.04f);
		Assert.NotNull (Particle ());
		Host.Run (0.26f);
		Assert.True (hint.activeSelf && third.activeSelf);
		Assert.False (fourth.activeSelf);
		Host.Run (0.06f);
		Assert.False (hint.activeSelf || third.activeSelf);
		Assert.True (fourth.activeSelf);
		Assert.NotNull (Particle ());
		Host.Run (0.44f);
		Assert.False (last.activeSelf);
		Host.Run (0.04f);
		Assert.True (last.activeSelf);
		Assert.False (fourth.activeSelf);
	}

	[Fact]
	public void TheLastInjectionEndsTheSceneAndGoesBackToTheSelection ()
	{
		GameObject arm = null, injection = null, icon = null, completed = null;
		Host.Register ("Surgery_Scene", () => {
			Scene (SoundName.dragdrop, SoundName.injection);
			GameObject syringe = Box ("Syringe", new Vector3 (0, -3, 0));
			syringe.AddComponent<Rigidbody2D> ();
			syringe.AddComponent<DragHh> ();
			arm = Box ("Arm", new Vector3 (0, 2, 0));
			arm.AddComponent<SceneEnded_Telrara> ();
			Injection_Completion_f end = arm.AddComponent<Injection_Completion_f> ();
			end.CompleteInjection = injection = Make ("Injection", null, false);
			end.CompleteInjection_Icon = icon = Make ("Icon");
			end.CompleteInjection_Hint = Make ("Hint");
			GameObject stars = Make ("CompletionParticle");
			stars.AddComponent<CompletionParticle> ().treatmentCompleted = completed = Make ("Completed", null, false);
			Make ("Stars", stars).AddComponent<ParticleSystem> ();
		});
		Host.LoadScene ("Surgery_Scene");
		// Dropping the syringe on the arm shows Injection, hides the icon and plays the drop
		// sound; AfterAnim then plays the injection sound.
		Host.Drag (new Vector3 (0, -3, 0), new Vector3 (0, 2, 0));
		Assert.True (injection.activeSelf && Playing (SoundName.dragdrop));
		Assert.False (icon.activeSelf);
		arm.SendMessage ("AfterAnim");
		Assert.True (Playing (SoundName.injection));

		// AfterAnim13 ends the scene: Completed shows, the stars play, and both the unlock count
		// and the scene's own key are stored as 1. The level changes to CharacterSelection between
		// 3.48 and 3.52 seconds later.
		arm.SendMessage ("AfterAnim13");
		Assert.True (completed.activeSelf);
		Assert.True (GameObject.Find ("Stars").GetComponent<ParticleSystem> ().isPlaying);
		Assert.Equal (1, PlayerPrefs.GetInt ("NumberOfUnlockScenes"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Surgery_Scene"));
		Host.Run (3.48f);
		Assert.Equal ("Surgery_Scene", Application.loadedLevelName);
		Host.Run (0.04f);
		Assert.Equal ("CharacterSelection", Application.loadedLevelName);
	}
}

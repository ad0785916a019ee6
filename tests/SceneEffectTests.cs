using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneEffectTests : CareSceneTest
{
	[Fact]
	public void EyesBlinkLightsToggleAndTheParticlesStayAcrossScenes ()
	{
		// Bulb timeline: it shows closed by 0.52s and open again with its click playing by 1.02s.
		// The eyes close between 0.38 and 0.62s and reopen within another 1.24s after 1.38s.
		Sprite open = Sprite ("open"), closed = Sprite ("closed");
		SpriteRenderer eye = null, torch = null, lamp = null;
		Image babyEye = null;
		GameObject bulb = null;
		Host.Register ("MomCare", () => MainCamera ());
		Host.Build (() => {
			Scene (SoundName.flashlightSwitch);
			eye = Make ("Eye").AddComponent<SpriteRenderer> ();
			eye.gameObject.AddComponent<Eye_Blinking> ();
			babyEye = Make ("BabyEye").AddComponent<Image> ();
			babyEye.gameObject.AddComponent<Eye_Blinking> ();
			torch = Make ("Torch").AddComponent<SpriteRenderer> ();
			// With OnOffOnClick the torch stays lit through the blinking. Only a click turns it
			// off, and that click plays the switch sound.
			torch.gameObject.AddComponent<SpriteOnOff> ().OnOffOnClick = true;
			lamp = Make ("Lamp").AddComponent<SpriteRenderer> ();
			lamp.gameObject.AddComponent<SpriteOnOff> ();
			bulb = Make ("Bulb");
			bulb.AddComponent<SpriteRenderer> ().sprite = open;
			bulb.AddComponent<AudioSource> ().clip = AudioClip.Create ("click", 4410, 1, 44100, false);
			Toggle_Sprite toggle = bulb.AddComponent<Toggle_Sprite> ();
			toggle.spritesToToggle = new [] { open, closed };
			toggle.onOffAfterTime = 0.5f;
		});
		Host.Run (0.38f);
		Assert.True (eye.enabled && babyEye.enabled);
		Assert.Same (open, bulb.GetComponent<SpriteRenderer> ().sprite);
		Host.Run (0.14f);
		Assert.Same (closed, bulb.GetComponent<SpriteRenderer> ().sprite);
		Host.Run (0.1f);
		Assert.False (eye.enabled || babyEye.enabled || lamp.enabled);
		Assert.True (torch.enabled);
		Host.Run (0.4f);
		Assert.Same (open, bulb.GetComponent<SpriteRenderer> ().sprite);
		Assert.True (bulb.GetComponent<AudioSource> ().isPlaying);
		Host.Run (0.36f);
		Assert.False (eye.enabled || babyEye.enabled);
		Assert.True (lamp.enabled && torch.enabled);
		Assert.True (Host.RunUntil (() => eye.enabled, 1.24f));

		torch.SendMessage ("OnClickSpriteOnOff");
		Assert.False (torch.enabled);
		Assert.True (Playing (SoundName.flashlightSwitch));

		// The particles outlive this scene load. Ending_celebrations plays at a fixed point, and
		// play_at_pos uses the given 2D point with z 0.
		Host.LoadScene ("MomCare");
		ProjectManager.playparticles (Particle_name.Ending_celebrations);
		Assert.True (Particle ("Ending_celebrations") == new Vector3 (0, -6.62f, 0));
		ProjectManager.play_at_pos (Particle_name.Task_Complition, new Vector2 (1, 2));
		Assert.True (Particle () == new Vector3 (1, 2, 0));
	}
}

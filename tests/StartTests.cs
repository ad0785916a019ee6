/*
 * Checks the game's start flow and a touch helper. StartTests registers the scenes through
 * Scenes.Register, loads scene 0 and follows the splash timer into the main menu, then after a tap
 * on Play into character selection. UtilityTests builds a camera and two 2D colliders, one at the
 * origin and one at x = 3 on layer 8. It then drives simulated touches frame by frame through Host
 * to check the Utility helpers.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void TheSplashOpensTheMenuAndPlayLeadsToCharacterSelection ()
	{
		Scenes.Register ();
		Host.LoadScene (0);
		// The splash is expected to stay at 2.9 s and to be gone by 3.1 s.
		Host.Run (2.9f);
		Assert.Equal ("Splash", Application.loadedLevelName);
		Host.Run (0.2f);
		Assert.Equal ("MainMenu", Application.loadedLevelName);

		Host.Tap (GameObject.Find ("PlayButton"));
		// Play stores sceneIndex 0, and the -1 default tells a missing key apart from a stored 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("sceneIndex", -1));
		Assert.True (Playing (SoundName.buttonpress));
		Host.Run (1);
		Assert.Equal ("CharacterSelection", Application.loadedLevelName);
		Assert.NotNull (GameObject.Find ("MomSelection"));
	}
}

public class UtilityTests : GameTest
{
	BoxCollider2D button, other;

	public UtilityTests ()
	{
		Host.Build (() => {
			MainCamera ();
			button = Make ("button").AddComponent<BoxCollider2D> ();
			other = Make ("other").AddComponent<BoxCollider2D> ();
			other.transform.position = new Vector3 (3, 0, 0);
			// Layer 8 matches the 1 << 8 mask used in the layer test.
			other.gameObject.layer = 8;
		});
	}

	[Fact]
	public void ATapIsAClickOnItsFirstFrameOnlyAndOverItsOwnColliderOnly ()
	{
		Host.TouchDown (Host.ScreenPoint (Vector3.zero));
		Host.Frame ();
		Assert.True (Utility.isClicked_2D (button));
		Assert.False (Utility.isClicked_2D (other));
		Host.Frame ();
		// On the second frame of a held touch the phase is Stationary, and the same touch no
		// longer counts as a click.
		Assert.Equal (TouchPhase.Stationary, Utility.getTouched_Phase2D (0));
		Assert.False (Utility.isClicked_2D (button));
		Host.TouchUp ();
		Host.Frame ();
		// Two frames after the release the phase is expected to read Canceled.
		Host.Frame ();
		Assert.Equal (TouchPhase.Canceled, Utility.getTouched_Phase2D (0));
	}

	[Fact]
	public void TheLayerMaskLimitsWhatAClickFinds ()
	{
		Host.TouchDown (Host.ScreenPoint (new Vector3 (3, 0, 0)));
		Host.Frame ();
		Assert.True (Utility.isClicked_2Dlayer (other, 1 << 8));
		Assert.False (Utility.isClicked_2Dlayer (other, 1 << 9));
		// The position helper is expected to return the world point under the touch, (3, 0).
		Assert.True (Utility.getPositionVector2 () == new Vector2 (3, 0));
	}
}

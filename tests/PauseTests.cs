using UnityEngine;
using Xunit;

public class PauseTests : GameTest
{
	static void Escape ()
	{
		Host.KeyDown (KeyCode.Escape);
		Host.Frame ();
		Host.KeyUp (KeyCode.Escape);
	}

	[Fact]
	public void TheBackKeyPausesACareSceneAndLeavesTheMenu ()
	{
		GameObject pause = null;
		Host.Register ("MainMenu", () => {
			MainCamera ();
			Make ("resolution").AddComponent<MultiRes> ().current = 1;
		});
		Host.Register ("MomCare", () => {
			MainCamera ();
			pause = Make ("pause", null, false);
			MultiRes resolution = Make ("resolution").AddComponent<MultiRes> ();
			resolution.current = 3;
			resolution.off = pause;
			Make ("play", pause).AddComponent<BoxCollider2D> ().gameObject.AddComponent<ToPlay> ().parent = pause;
			GameObject back = Make ("back", pause);
			back.transform.position = new Vector3 (0, -2, 0);
			back.AddComponent<BoxCollider2D> ().gameObject.AddComponent<BackOrNot> ();
		});
		CCAppController.Cscore = 5;
		CCAppController.backScreen = true;
		Host.LoadScene ("MainMenu");
		Assert.Equal (0, CCAppController.Cscore);
		Assert.Equal (-6, CCAppController.Bend);
		Assert.False (CCAppController.backScreen);

		Host.LoadScene ("MomCare");
		Escape ();
		Assert.True (pause.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.True (CCAppController.backScreen);
		Host.Tap (GameObject.Find ("play"));
		Assert.False (pause.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.False (CCAppController.backScreen);
		Escape ();
		Host.Tap (GameObject.Find ("back"));
		Assert.Equal ("CharacterSelection", Application.loadedLevelName);

		Host.LoadScene ("MainMenu");
		string loaded = null;
		Host.SceneLoaded += scene => loaded = scene;
		Escape ();
		Assert.True (CCAppController.chartBoostMainMenu);
		Assert.Equal ("MainMenu", loaded);
	}
}

using UnityEngine;

/// <summary>
/// The game's start: on the splash, scene 0, it loads the main menu after its delay.
/// </summary>
public class LoadMainMenuAfterTime : MonoBehaviour
{
	public static bool purchasingAtMainMenu;
	public float delay = 3f;

	void Start ()
	{
		if (Application.loadedLevel == 0) {
			Invoke ("LoadMainMenu", delay);
		}
	}

	void LoadMainMenu ()
	{
		SceneLoader.LoadSceneByName ("MainMenu");
	}
}

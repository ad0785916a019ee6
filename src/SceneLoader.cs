/*
 * Static scene loading over SceneManager, with progress kept in PlayerPrefs. Only the string
 * LoadScene overload updates unlocks and navigation flags before loading; the other variants load
 * directly. Completion counting and lock opening are tracked separately.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader
{
	public SceneToLoad sceneToLoad;
	public SceneToLoad currentScene;
	public SceneToLoad lastScene;
	#region Fields


	#endregion

	#region Methods

	public static void LoadScene (SceneToLoad loadThisScene)
	{
		// Each SceneToLoad member name must match a scene name in the build.
		SceneManager.LoadScene (loadThisScene.ToString ());
	}

	public static void LoadScene (int sceneNumber)
	{
		SceneManager.LoadScene (sceneNumber);
		
	}

	public static void LoadSceneByName(string sceneName)
	{
		SceneManager.LoadScene (sceneName);
		
	}

	public static void LoadScene (string sceneName)
	{
		UpdateLocks ();

		if (ProjectManager.BackButton) {
			ProjectManager.BackButton = false;
			
		}
		
		// Leaving any scene above build index 2 marks the next scene as reached from gameplay.
		if (Application.loadedLevel > 2) {
			ProjectManager.isFromGamePlay = true;
		}
		
		SceneManager.LoadScene (sceneName);
		
	}

	/// <summary>
	/// This method is called once each scene has completed.
	/// </summary>
	public static void SceneCompletedUpdateSelectionScene ()
	{
		// The per-scene flag keyed by scene name means replaying a finished scene never increments
		// NumberOfUnlockScenes again.
		if (PlayerPrefs.GetInt(Application.loadedLevelName) != 1){
			PlayerPrefs.SetInt ("NumberOfUnlockScenes", PlayerPrefs.GetInt ("NumberOfUnlockScenes") + 1);
			PlayerPrefs.SetInt (Application.loadedLevelName, 1);
		}
	}

    /// <summary>
    /// Updates the locks.
    /// </summary>
	public static void UpdateLocks()
	{
		// Loading away from a listed scene unlocks the next one by storing None under its lock
		// key; for example, leaving MomCare unlocks Sleeping. Unlisted scenes change nothing.
		switch (Application.loadedLevelName)
		{
		case "MomCare":
			Debug.Log("dfdfdfs");
			PlayerPrefs.SetString (LockID.Sleeping.ToString(), LockID.None.ToString());
			
		Debug.Log("dfdfdfs");
			break;
		case "Sleeping":
			PlayerPrefs.SetString (LockID.Checkup.ToString(), LockID.None.ToString());
			break;
		case "CheckUp":
			PlayerPrefs.SetString (LockID.BuyMedicine.ToString(), LockID.None.ToString());
			break;
		case "BuyMedicine":
			PlayerPrefs.SetString (LockID.surgery.ToString(), LockID.None.ToString());
			break;
		case "Surgery_Scene":
			PlayerPrefs.SetString (LockID.baby_cleaning.ToString(), LockID.None.ToString());
			break;
		case "BabyCleaning":
			PlayerPrefs.SetString (LockID.BabyCare.ToString(), LockID.None.ToString());
			break;
		case "BabyCare":
			PlayerPrefs.SetString (LockID.lastScene.ToString(), LockID.None.ToString());
			break;
		}






	}

	#endregion
}

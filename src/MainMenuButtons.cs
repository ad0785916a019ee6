/*
 * While enabled, repeats the logo sound. The buttons start play, open the privacy policy page, or
 * open the app's store listing by its identifier.
 */
using UnityEngine;
using System.Collections;

public class MainMenuButtons : MonoBehaviour
{



	void Awake ()
	{

	}

	void OnEnable ()
	{
		ProjectManager.isFromMiniGame = false;
		StartCoroutine(Wait());



	}

	void Start ()
	{
	}

	/// <summary>
	/// Waits 2 s, plays the logo sound, waits 5 s and then starts a new copy of itself, so the
	/// sound repeats every 7 s until the object is disabled.
	/// </summary>
	IEnumerator Wait()

	{

		yield return new WaitForSeconds(2f);
		ProjectManager.PlaySound(SoundName.logo , false , 0f);

		yield return new WaitForSeconds(5f);
		StartCoroutine(Wait());




	}

	/// <summary>
	/// Resets sceneIndex and the purchasing flag first; the celebration and click sound play during
	/// the one-second wait before CharacterSelection loads.
	/// </summary>
	public void Play ()
	{
		LoadMainMenuAfterTime.purchasingAtMainMenu = false;

		PlayerPrefs.SetInt ("sceneIndex", 0);

		ProjectManager.playparticles (Particle_name.Ending_celebrations);
		ProjectManager.PlaySound (SoundName.buttonpress, false,0);
		StartCoroutine (WaitAndLoad ());
		
		           
	}

	IEnumerator WaitAndLoad ()
	{
		yield return new WaitForSeconds (1f);
		SceneLoader.LoadScene ("CharacterSelection");


	}




	public void PrivacyPolicy ()
	{
		ProjectManager.PlaySound (SoundName.buttonpress, false,0);
		Application.OpenURL ("https://privacy.example/game-privacy-policy/");

	}

	void GoingToStore ()
	{
		ProjectManager.PlaySound (SoundName.buttonpress, false,0);
		Application.OpenURL ("market://details?id=" + Application.identifier);
	}				

	
}

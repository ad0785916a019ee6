/*
 * Shows and hides an ad dialog with an iTween scale animation, and blocks the listed buttons while
 * it is open. The Helper methods start the coroutines so that UI events can call them. Opening
 * disables button input, scales the dialog's first child up to 0.9, waits, activates the dialog
 * and removes the banner. Closing reverses each of these steps. The banner calls depend on the
 * stored RemoveAds and CanShowPromotionBanner preferences.
 */
using UnityEngine;
using System.Collections;

public class AdDialogHandler : MonoBehaviour
{
	public GameObject[] Buttons;
	public GameObject mainBanner;
	public GameObject adDialog;

	public void DisableAllButtons ()
	{
		for (int i = 0; i < Buttons.Length; i++) {


			// A button may have a 2D collider, a tk2dButton, both or neither, and any part it
			// lacks is skipped.
			if (Buttons [i].GetComponent<BoxCollider2D> ()) {
				Buttons [i].GetComponent<BoxCollider2D> ().enabled = false;
			}
			if (Buttons [i].GetComponent<tk2dButton> ()) {
				Buttons [i].GetComponent<tk2dButton> ().enabled = false;
			
			}
		

		}
	}

	public void EnableAllButons ()
	{
		for (int i = 0; i < Buttons.Length; i++) {
			if (Buttons [i].GetComponent<BoxCollider2D> ()) {
				Buttons [i].GetComponent<BoxCollider2D> ().enabled = true;
			}
			if (Buttons [i].GetComponent<tk2dButton> ()) {
				Buttons [i].GetComponent<tk2dButton> ().enabled = true;

			}
		}
	}

	/// <summary>
	/// Does nothing when RemoveAds is stored as 1. Otherwise it hides mainBanner if the promotion
	/// flag is YES, and the AdMob banner if not.
	/// </summary>
	private void DestroyBanner ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			if (PlayerPrefs.GetString ("CanShowPromotionBanner") == "YES") {
				Debug.Log ("cross");
				mainBanner.SetActive (false);
			} else {
				AdMob.HideBanner ();
			}
		}
	}

	private void ShowBanner ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
			if (PlayerPrefs.GetString ("CanShowPromotionBanner") == "YES") {
				mainBanner.SetActive (true);
			} else {
				AdMob.RequestBanner ();
			}
		}
	}

	public IEnumerator ShowAdDialog ()
	{
		DisableAllButtons ();
		iTween.ScaleTo (adDialog.transform.GetChild (0).gameObject, iTween.Hash (
			"x", 0.9, "y", 0.9, "z", 1,
			"time", 0.3,
			"easetype", iTween.EaseType.linear,
			"delay", 0,
			"looptype", iTween.LoopType.none
		));
		// The half-second wait outlasts the 0.3 second scale-up, so the dialog is set active after
		// the tween.
		yield return new WaitForSeconds (0.5f);
		adDialog.SetActive (true);
		DestroyBanner ();
	}

	public void ShowAdDialogHelper ()
	{
		StartCoroutine (ShowAdDialog ());
	}

	public IEnumerator HideAdDialog ()
	{
		EnableAllButons ();
		iTween.ScaleTo (adDialog.transform.GetChild (0).gameObject, iTween.Hash (
			"x", 0, "y", 0, "z", 1,
			"time", 0.5,
			"easetype", iTween.EaseType.linear,
			"delay", 0,
			"looptype", iTween.LoopType.none
		));
		// This wait matches the 0.5 second scale-down, so the dialog turns off as it reaches zero
		// size.
		yield return new WaitForSeconds (0.5f);
		adDialog.SetActive (false);
		ShowBanner ();
	}

	public void HideAdDialogHelper ()
	{
		StartCoroutine (HideAdDialog ());
	}
}

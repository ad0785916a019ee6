/*
 * Dialog item picker. Next and Back page through items one at a time and toggle the arrow buttons;
 * item clicks either put a sprite on a named scene object or show one hair object, and the target
 * is notified by SendMessage.
 */
using UnityEngine;
using System.Collections;

public class NextBackGenericSelection : MonoBehaviour
{
	public GameObject[] items;
	public GameObject NextBtn;
	public GameObject BackBtn;
	public GameObject DialogBox;
	public bool onCloseSendMessage;
	public string message;
	public GameObject target;
	public Sprite[] sprites;
	public string messageOnItemClicked;
	public string toFindPlacedObject;
	public GameObject[] hairs;
	/// <summary>
	/// Starts at 1, so the first Next shows items[2] and the first Back shows items[0].
	/// </summary>
	int index = 1;

	// Use this for initialization
	void Start ()
	{
	
	}

	IEnumerator WaitVO ()

	{

		yield return new WaitForSeconds (2f);
		yield return new WaitForSeconds (10f);
		StartCoroutine (WaitVO ());




	}

	void Place ()
	{
		ProjectManager.packetParticle.PlayParticle ();
		SceneLoader.SceneCompletedUpdateSelectionScene (); 
		SetAllFalsePlaced ();
		onCloseSendMessage = false;
		CloseDialog ();
	}

	/// <summary>
	/// Place clears onCloseSendMessage first, so closing after a placement never sends message.
	/// </summary>
	void CloseDialog ()
	{
		DialogBox.SetActive (false);
		if (onCloseSendMessage) {
			target.SendMessage (message);
		}
	}

	void Next ()
	{
		BackBtn.SetActive (true);
		index++;
		SetAllFalse ();
		items [index].SetActive (true);
		// Hiding Next at the last item, and Back at item 0, keeps index inside the array as long
		// as the buttons match it.
		if (index == items.Length - 1) {
			NextBtn.SetActive (false);
		}

	}

	void Back ()
	{
		NextBtn.SetActive (true);
		index--;
		SetAllFalse ();
		items [index].SetActive (true);
		if (index == 0) {
			BackBtn.SetActive (false);
		}

	}

	void SetAllFalse ()
	{
		foreach (GameObject item in items) {
			item.SetActive (false);
		}
	}

	void SetAllFalsePlaced ()
	{
		for (int i=0; i<5; i++) {
			

		}

	}

	void SetAllFalsePlacedHairs ()
	{
		
				
		foreach (GameObject item in hairs) {
			item.SetActive (false);
		}
	}

	void ItemClicked (int Index)
	{
		ProjectManager.packetParticle.PlayParticle ();

		GameObject.Find (toFindPlacedObject).GetComponent<SpriteRenderer> ().sprite = sprites [Index];
		target.SendMessage (messageOnItemClicked);




	}

	void HairItemClicked (int Index)
	{
		ProjectManager.complParticle.PlayParticle ();
		// Hides all hairs first so exactly one is active afterwards.
		SetAllFalsePlacedHairs (); 
		hairs [Index].SetActive (true);
		
		target.SendMessage (message);



	}

}

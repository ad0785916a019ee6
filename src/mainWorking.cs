/*
 * Shows one item and hides the others when this object's collider is clicked, through
 * Utility.isClicked_2D in Update or through OnClick, and can lock further clicks through a static
 * flag shared by every instance. It also switches the scene objects named "BackButton" and
 * "dressBtn" on or off. A coroutine repeatedly shows dressBtn for 3 seconds after each 10-second
 * wait. ActiveDressUpScroller picks default, food or dress-up mode, showing dressUpRef or
 * eatableObject and restarting or stopping that coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class mainWorking: MonoBehaviour
{

	public GameObject MainItem;

	public GameObject[] otherItems;

	/// <summary>
	/// Static, so every mainWorking shares it: once one instance locks it, all of them ignore
	/// clicks; each instance's Start sets it back to true.
	/// </summary>
	static public bool isClickAvailble;

	public bool ExtraButtons;

	public GameObject dressUpRef;

	public bool LockOther = true;

	public GameObject eatableObject;

	public GameObject diaperIndi;

	/// <summary>
	/// Handle kept so StopDressUpButton can stop the running cycle before another is started.
	/// </summary>
	private Coroutine dressUpCoroutine;
	// Use this for initialization
	void Start ()
	{
		isClickAvailble = true;
		dressUpCoroutine = StartCoroutine (DressUpButton());
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Clicks are ignored while locked or while the game is paused with timeScale zero.
		if (isClickAvailble == true  &&  Time.timeScale != 0) {
			if (Utility.isClicked_2D (GetComponent <Collider2D> ())) {

				// Index 0 hides dressUpRef and eatableObject and restarts the dressBtn cycle
				// before the item switch.
				ActiveDressUpScroller(0);

				// Hides each listed item except MainItem, even when MainItem is itself in the
				// list.
				foreach (GameObject go in otherItems) {
					if (MainItem != go)
						go.SetActive (false);
				}
				MainItem.SetActive (true);
				if (LockOther) {

					isClickAvailble = false;		//Disable Dressing Up Button
				}
				// ExtraButtons true disables BackButton and dressBtn; false enables them. Each
				// name is found once for the check and again for the change.
				if (ExtraButtons) {
					if (iCanFindThisObject ("BackButton")) 
					GameObject.Find ("BackButton").transform.GetComponent <BoxCollider> ().enabled = false;
					if (iCanFindThisObject ("dressBtn")) 
					GameObject.Find ("dressBtn").GetComponent <SpriteRenderer> ().enabled = false;
					if (iCanFindThisObject ("dressBtn")) 
					GameObject.Find ("dressBtn").GetComponent <BoxCollider> ().enabled = false;
				} else {
					if (iCanFindThisObject ("BackButton")) 
					GameObject.Find ("BackButton").transform.GetComponent <BoxCollider> ().enabled = true;
					if (iCanFindThisObject ("dressBtn")) 
					GameObject.Find ("dressBtn").GetComponent <SpriteRenderer> ().enabled = true;
					if (iCanFindThisObject ("dressBtn")) 
					GameObject.Find ("dressBtn").GetComponent <BoxCollider> ().enabled = true;
				}
			}
		} else {

		}
	}

	/// <summary>
	/// Repeats the click steps from Update, but diaperIndi is hidden first, even when clicks are
	/// locked.
	/// </summary>
	private void OnClick ()
	{
		diaperIndi.SetActive(false);
		if (isClickAvailble == true  &&  Time.timeScale != 0) {

			ActiveDressUpScroller(0);
			
			foreach (GameObject go in otherItems) {
					if (MainItem != go)
						go.SetActive (false);
				}
				MainItem.SetActive (true);
				if (LockOther) {

					isClickAvailble = false;		//Disable Dressing Up Button
				}
				if (ExtraButtons) {
					if (iCanFindThisObject ("BackButton")) 
						GameObject.Find ("BackButton").transform.GetComponent <BoxCollider> ().enabled = false;
					if (iCanFindThisObject ("dressBtn")) 
						GameObject.Find ("dressBtn").GetComponent <SpriteRenderer> ().enabled = false;
					if (iCanFindThisObject ("dressBtn")) 
						GameObject.Find ("dressBtn").GetComponent <BoxCollider> ().enabled = false;
				} else {
					if (iCanFindThisObject ("BackButton")) 
						GameObject.Find ("BackButton").transform.GetComponent <BoxCollider> ().enabled = true;
					if (iCanFindThisObject ("dressBtn")) 
						GameObject.Find ("dressBtn").GetComponent <SpriteRenderer> ().enabled = true;
					if (iCanFindThisObject ("dressBtn")) 
						GameObject.Find ("dressBtn").GetComponent <BoxCollider> ().enabled = true; 
				}
			} else {
		}
	}

	/// <summary>
	/// If dressBtn is not found at start the coroutine ends at once; otherwise it waits 10 seconds,
	/// shows the button for 3, hides it, and loops with no end.
	/// </summary>
	IEnumerator DressUpButton(){
		if(iCanFindThisObject("dressBtn")){
		while(true){

			yield return new WaitForSeconds (10);
			GameObject.Find ("dressBtn").GetComponent <SpriteRenderer> ().enabled = true;
			GameObject.Find ("dressBtn").GetComponent <BoxCollider> ().enabled = true; 
			yield return new WaitForSeconds (3);
			GameObject.Find ("dressBtn").GetComponent <SpriteRenderer> ().enabled = false;
			GameObject.Find ("dressBtn").GetComponent <BoxCollider> ().enabled = false;
			}
		}
	}

	/// <summary>
	/// Clearing the handle makes a second call do nothing.
	/// </summary>
	private void StopDressUpButton(){
		if (dressUpCoroutine != null) {
			StopCoroutine (dressUpCoroutine);
			dressUpCoroutine = null;
		}
	}

	/// <summary>
	/// Index 0 is default, 2 is food, any other value is dress-up; for example, index 1 disables
	/// both buttons, stops the cycle and shows dressUpRef.
	/// </summary>
	public void ActiveDressUpScroller(int index){

		if(index==0){//default
			
			if(iCanFindThisObject("BackButton"))
			GameObject.Find ("BackButton").transform.GetComponent <BoxCollider> ().enabled = true;
			if (dressUpRef != null) {
				dressUpRef.SetActive (false);
			}if(eatableObject!=null){
				eatableObject.SetActive(false);
			}
			// Stopping first keeps two cycles from running at once.
			StopDressUpButton();
			dressUpCoroutine = StartCoroutine(DressUpButton());
		}else if(index==2){//Food
			if(iCanFindThisObject("BackButton"))
			GameObject.Find ("BackButton").transform.GetComponent <BoxCollider> ().enabled = false;
			if(iCanFindThisObject("dressBtn"))
			{GameObject.Find ("dressBtn").GetComponent <SpriteRenderer> ().enabled = false;
			GameObject.Find ("dressBtn").GetComponent <BoxCollider> ().enabled = false; }
			StopDressUpButton();
			// With no eatableObject, dressUpRef is left as it was.
			if(eatableObject!=null){
				eatableObject.SetActive(true);
				if (dressUpRef != null)
				dressUpRef.SetActive(false);
			}
		}else{//all else
			if(iCanFindThisObject("BackButton"))
			GameObject.Find ("BackButton").transform.GetComponent <BoxCollider> ().enabled = false;
			if(iCanFindThisObject("dressBtn"))
			{GameObject.Find ("dressBtn").GetComponent <SpriteRenderer> ().enabled = false;
			GameObject.Find ("dressBtn").GetComponent <BoxCollider> ().enabled = false; }
			StopDressUpButton();
			// eatableObject is hidden only when dressUpRef exists.
			if (dressUpRef != null) {
				dressUpRef.SetActive (true);
				if(eatableObject!=null)
				eatableObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// GameObject.Find returns only active objects, so an inactive object with this name gives
	/// false.
	/// </summary>
	private bool iCanFindThisObject(string nameOfObjToFind){
		if(GameObject.Find(nameOfObjToFind) != null) {
			//Found
			return true;
		}
		return false;
	}
}

/*
 * Flip interaction: dragging this object onto OtherObject rotates FlipingObj by rotationAngle
 * about y, counts the flip, and blocks further drags until the object is re-enabled. Enabling
 * resets the count, shows the hand hint, turns FlipingObj back 180 degrees and disables the
 * BackButton. After four counted flips, the dirt and main objects are hidden half a second later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class diaperFliping : MonoBehaviour
{

	public bool detected;
	private Vector3 initialPosition;
	private Vector2 offset;
	/// <summary>
	/// Static, so every instance shares the count; Start and OnEnable both reset it to 0.
	/// </summary>
	public static int flipsCount=0;
	public GameObject OtherObject;
	public GameObject FlipingObj;
	public float rotationAngle;
	public GameObject main;
	public GameObject dirtToHide;

	public GameObject hand;

	public GameObject[] baby;

	public GameObject SceneUnlock;

	bool isDone;
	// Use this for initialization
	void Start () {

		initialPosition=transform.position;
		flipsCount = 0;
		isDone = false;
		
	}

	void OnEnable ()
	{


		
		hand.SetActive(true) ;
		flipsCount = 0;
		isDone = false;
		
		FlipingObj.transform.Rotate(0,-180,0);

		Debug.Log("OnEnabler Diaper");
		
		// Needs an active object named BackButton that has a tk2dButton; OnDisable turns it back
		// on.
		GameObject.Find("BackButton").GetComponent<tk2dButton>().enabled = false ;



	}	
	void OnDisable ()
	{

			GameObject.Find("BackButton").GetComponent<tk2dButton>().enabled = true ;



	}	
	
	IEnumerator Wait ()
	
	{
		
		yield return new WaitForSeconds(0.5f);
		mainWorking.isClickAvailble = true;
		dirtToHide.SetActive(false);

		main.SetActive(false);
		
		
	}



	void Update () {
		
		// Once a flip lands, isDone ignores all touches until OnEnable clears it.
		if (!isDone) {
			if (Utility.isTouched ()) {
				if (Utility.getTouched_Phase2D (0) == TouchPhase.Began && GetComponent<Collider2D> () == Physics2D.OverlapPoint (Utility.getPositionVector2 ())) {
					offset = new Vector2 (this.gameObject.transform.position.x - Utility.getPositionVector2 ().x, this.gameObject.transform.position.y- Utility.getPositionVector2 ().y);
					detected = true;
				}
		
				if (detected) {
					this.gameObject.transform.position = new Vector3 (Utility.getPositionVector2 ().x + offset.x, Utility.getPositionVector2 ().y + offset.y, transform.position.z);

					if (OtherObject.GetComponent<Collider2D> ().bounds.Intersects (this.gameObject.GetComponent<Collider2D> ().bounds)) {
						GetComponent<AudioSource> ().Play ();
						FlipingObj.transform.Rotate (0, rotationAngle, 0);
						isDone = true;

						flipsCount++;

						hand.SetActive (false);
			
						// The fourth flip since the last reset starts Wait, which sets
						// mainWorking.isClickAvailble after 0.5 s.
						if (flipsCount >= 4) {
							StartCoroutine (Wait ());
						}

					}
				}




				if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && detected) {
					detected = false;
					this.gameObject.transform.position = initialPosition;
				}
					
			}
		}
	}





		
	}

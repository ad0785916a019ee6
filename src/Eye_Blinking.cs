/*
 * Blinks by toggling the SpriteRenderer, or the UI Image when there is no SpriteRenderer. The
 * component stays off for 1 to 2 seconds and on for 0.4 to 0.6 seconds.
 */
using UnityEngine;
using System.Collections;

public class Eye_Blinking : MonoBehaviour {
	void OnEnable ()
	{
		StartCoroutine (Eye_Blink ()); 
	}

	public IEnumerator Eye_Blink ()
	{
		// The loop never exits. Unity stops the coroutine when the object is deactivated, and
		// OnEnable starts a new one.
		while (true) {
			
			if( gameObject.GetComponent<SpriteRenderer>() != null){
				if (!gameObject.GetComponent<SpriteRenderer>().enabled) {
					yield return new WaitForSeconds (Random.Range (1f, 2f));

					gameObject.GetComponent<SpriteRenderer>().enabled = true;

				} else {

					yield return new WaitForSeconds (Random.Range (0.4f, 0.6f));
					gameObject.GetComponent<SpriteRenderer>().enabled = false;
				}

			}
			else
				if (!gameObject.GetComponent<UnityEngine.UI.Image>().enabled) {
					yield return new WaitForSeconds (Random.Range (1f, 2f));

					gameObject.GetComponent<UnityEngine.UI.Image>().enabled = true;

					
				} else {
					
					yield return new WaitForSeconds (Random.Range (0.4f, 0.6f));
					gameObject.GetComponent<UnityEngine.UI.Image>().enabled = false;
				}
				
			
		}
	}



	


}

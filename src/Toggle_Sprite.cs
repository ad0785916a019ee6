/*
 * Blinks a sprite between two frames for as long as it is enabled. After each wait it shows frame
 * 1, waits again, returns to frame 0 and plays an attached AudioSource if there is one. OnEnable
 * starts the loop, optionally with a random interval.
 */
using UnityEngine;
using System.Collections;

public class Toggle_Sprite : MonoBehaviour {

	public Sprite[] spritesToToggle;
	public bool onOffRandomly;
	
	[Range(0f, 5f)]
	public float onOffAfterTime = 1.0f;
	public float minRange = 1f, maxRange = 3f;  
		
	void OnEnable() {

		if (onOffRandomly) {
			// The float overload of Random.Range gives a value from minRange to maxRange, which is
			// 1 to 3 seconds with the defaults.
			onOffAfterTime = UnityEngine.Random.Range(minRange, maxRange);
		}
	

		StartCoroutine(Toggle());
	}
	
	public IEnumerator Toggle() {
		while(true) {
			yield return new WaitForSeconds(onOffAfterTime);
			// Without a SpriteRenderer the object must have a UI Image instead, and
			// spritesToToggle needs at least two entries.
			if (gameObject.GetComponent<SpriteRenderer>() == null) {
				gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spritesToToggle[1];
				yield return new WaitForSeconds(onOffAfterTime);
				gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spritesToToggle[0];
				if(gameObject.GetComponent<AudioSource>()!=null) {
					gameObject.GetComponent<AudioSource>().Play();
				}
			} else {
				gameObject.GetComponent<SpriteRenderer>().sprite = spritesToToggle[1];
				yield return new WaitForSeconds(onOffAfterTime);
				gameObject.GetComponent<SpriteRenderer>().sprite = spritesToToggle[0];
				if(gameObject.GetComponent<AudioSource>()!=null) {
					gameObject.GetComponent<AudioSource>().Play();
				}
			}
		}
	}

}

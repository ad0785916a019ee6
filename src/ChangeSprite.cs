/*
 * Swaps this object's SpriteRenderer sprite, either to the single sprite sp or step by step
 * through setOfSprites.
 */
using UnityEngine;

public class ChangeSprite : MonoBehaviour {
	public Sprite sp;

	public Sprite[] setOfSprites;
	int current;
	// Use this for initialization
	void Start () {
		
	}
	
	public void Change(){
		gameObject.GetComponent<SpriteRenderer> ().sprite = sp;


	}

	/// <summary>
	/// Each call shows setOfSprites[current] before advancing, so the first call shows element 0.
	/// </summary>
	public void ChangeNextSprite(){

		gameObject.GetComponent<SpriteRenderer> ().sprite = setOfSprites[current];
		current++;

	}


}

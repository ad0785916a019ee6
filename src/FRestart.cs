/*
 * On Start, marks the game as over, raises Fhighscore to Fscore if Fscore is larger, and saves
 * Fhighscore under "FHighScore". A tap on the collider, allowed only when neither backScreen nor
 * chartBoostShow is set, clears gameOver and loads scene index 2.
 */
using UnityEngine;

public class FRestart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		CCAppController.gameOver=true;
		
		
		if(CCAppController.Fhighscore < CCAppController.Fscore)
		{
			CCAppController.Fhighscore=CCAppController.Fscore;
		}
		
		PlayerPrefs.SetInt("FHighScore",CCAppController.Fhighscore);
		PlayerPrefs.Save();
	
	} 
	
	// Update is called once per frame
	void Update () {
		
		if(!CCAppController.backScreen && !CCAppController.chartBoostShow && Utility.isClicked_2D(this.transform.GetComponent<Collider2D>()) )
		{
			CCAppController.gameOver=false;
			
			Application.LoadLevel(2);	
		}
	}
}

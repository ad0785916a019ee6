using UnityEngine;

public class CRestart : MonoBehaviour {
	
	public LayerMask layer;
	
	// Use this for initialization
	void Start () {
		
	
		
		
		// Marks game over so the back key is ignored on this screen.
		CCAppController.gameOver=true;
		
		
		// Keeps the larger score and saves it on the device right away.
		if(CCAppController.Cscore > CCAppController.Chighscore)
		{
			CCAppController.Chighscore=CCAppController.Cscore;
		}
		
		PlayerPrefs.SetInt("CHighScore",CCAppController.Chighscore);
		PlayerPrefs.Save();
		ScoreCheck();

	} 
	
	// Update is called once per frame
	void Update () {
		
		// A tap is ignored while paused or while an ad is showing.
		if(!CCAppController.backScreen && !CCAppController.chartBoostShow && Utility.isClicked_2Dlayer(this.transform.GetComponent<Collider2D>(),layer) )
		{
			CCAppController.gameOver=false;
			
			Application.LoadLevel(2);	
		
		}
	}
	public void ScoreCheck()
	{

		// At or above the required score the game goes on to the next scene; below it the round
		// starts over.
		if(CCAppController.Cscore >= DProjectManager.requiredScore)
		{
			Debug.LogError("Inside ScoreCheck ");

			Invoke("Load",0.01f);
		
		}
		else
		{


			DProjectManager.isReplay = true;

			Debug.LogError("Application Reloaded");
			
			// Statics outlive a scene reload, so they are reset before reloading.
			CCAppController.Cscore=0;
			CCAppController.Ctimeover = false;
			CCAppController.Cbombing = false;
			CCAppController.gameOver = false;

			Application.LoadLevel (Application.loadedLevel);
			
		}
	}
	/// <summary>
	/// Called through Invoke; clears the round state, then loads the next scene as coming back from
	/// gameplay.
	/// </summary>
	public void Load()
	{
		CCAppController.Cscore=0;
		CCAppController.Ctimeover = false;
		CCAppController.Cbombing = false;
		
		SceneLoader.LoadScene(DProjectManager.loadSceneName);
	
	}
}

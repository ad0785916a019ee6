/*
 * Keeps the screen from sleeping and forces the camera aspect to 0.5625 (9:16). When current is 1,
 * it resets the shared CCAppController state for every game before play. Holding Escape, unless an
 * ad is showing or the game is over, pauses other scenes behind the off object, while scene 1 sets
 * chartBoostMainMenu and loads scene index 1.
 */
using UnityEngine;

public class MultiRes : MonoBehaviour {
	
	public int current;
	public GameObject off;
	
	void Awake()
	{
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		
		if(current==1)		
		{
			CCAppController.gameOver=false;
			CCAppController.Bscore=0;
			CCAppController.Cscore=0;
			CCAppController.Fscore=0;
			CCAppController.Escore=0;
			CCAppController.Dscore=0;
			
			CCAppController.Bend=-6;
			
			CCAppController.Btilting=true;
			CCAppController.Bletstart=false;
			CCAppController.Bchalbhai=false;
			CCAppController.Ctimeover=false;
			CCAppController.Cbombing=false;
			CCAppController.Dmissed=0;
			CCAppController.Dgameover=false;
			CCAppController.Dfruitdestroy=true;
			CCAppController.Ejellylength=0;
			CCAppController.Etimeover=false;
			CCAppController.FnoOfGames=0;
			CCAppController.Ftimeover=false;
			CCAppController.scene=3;
			CCAppController.animAt=0;
			
			CCAppController.backScreen=false;
			
		}	
		Camera.main.aspect = 0.5625f; 	
		
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	  if(!CCAppController.chartBoostShow && !CCAppController.gameOver && (Input.GetKey(KeyCode.Escape)))
		{
			if(current!=1)
			{
				off.SetActive(true);
				
				// A timeScale of 0 stops FixedUpdate, which freezes the CTimer and FTimer
				// countdowns. backScreen makes the tap handlers ignore input.
				Time.timeScale=0;
				CCAppController.backScreen=true;
			}
			else
			{
				CCAppController.chartBoostMainMenu = true;
				Application.LoadLevel(1);
			}
		}
	}
}

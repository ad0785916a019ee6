using UnityEngine;

public class CGamePlayCount : MonoBehaviour {

	// Use this for initialization
	void Start () {
			
		
			// On first launch the saved key is created as 0; later launches load the saved value
			// into the shared high score.
			if(!PlayerPrefs.HasKey("CHighScore"))
			{
				
				PlayerPrefs.SetInt("CHighScore",0);
				CCAppController.Chighscore=0;
			}
			else
				CCAppController.Chighscore=PlayerPrefs.GetInt("CHighScore");
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}

using UnityEngine;

public class FGamePlayCount : MonoBehaviour {

	// Use this for initialization
	void Start () {
			
		
			// On first launch the key is created as 0; after that the saved value is loaded.
			if(!PlayerPrefs.HasKey("FHighScore"))
			{
				
				PlayerPrefs.SetInt("FHighScore",0);
				CCAppController.Fhighscore=0;
			}
			else
				CCAppController.Fhighscore=PlayerPrefs.GetInt("FHighScore");
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}

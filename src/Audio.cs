using UnityEngine;

public class Audio : MonoBehaviour {
	
	// Use this for initialization
	void Awake () {
	
		
	        // Runs in Awake so the old music object is gone before other objects in the scene
	        // start.
	        GameObject gPlayMusic;

        // Get Game music object if alive
        gPlayMusic = GameObject.Find("GamePlayM");

        // Is the GamePlayMusic object defined and alive?
        if (gPlayMusic)
        {
            // Reset the music started flag
            SoundInit.AudioBegin = false;

            // We don't want 2 game plays are playing in parallel
            Destroy(gPlayMusic);
        
		}
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}

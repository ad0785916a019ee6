using UnityEngine;

public class MusicOn : MonoBehaviour {

	// Use this for initialization
	void Start () {
				// Plays only when the music setting is on.
				if(CCAppController.music)
				{GetComponent<AudioSource>().Play();}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

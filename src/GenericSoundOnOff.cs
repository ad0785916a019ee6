/*
 * Sound toggle backed by the IsSoundOn preference, where 1 means muted. Start shows the matching
 * sprite and either starts music or silences all audio; SoundOnOff flips the stored value, saves
 * it and does the same.
 */
using UnityEngine;

public class GenericSoundOnOff : MonoBehaviour {

    public Sprite[] OnOffSprites;

    // Use this for initialization
    void Start () {
	
        // A missing key reads as 0, so sound starts on by default.
        if (PlayerPrefs.GetInt("IsSoundOn") != 1)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = OnOffSprites[0];
            PlayAudio();
        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = OnOffSprites[1];

            ProjectManager.MFX.StopAll();
            AudioListener.volume = 0;
        }



	}

    void PlayAudio ()
    {
        // Menu music plays only in the MainMenu scene and gameplay music at build index 2 or
        // above; other scenes start nothing.
        if (Application.loadedLevelName == "MainMenu" && ProjectManager.MFX != null) {

            ProjectManager.MFX.Play (SoundName.mainmenu, true);
        }
        if (Application.loadedLevel >= 2 && ProjectManager.MFX != null) {
            ProjectManager.MFX.Play (SoundName.gameplay, true);
        }


    }

    public void SoundOnOff ()
    {
        Debug.Log ("SoundOnOff Clicked");
        // Here only 0 counts as on, so a click from any other stored value turns sound on.
        if (PlayerPrefs.GetInt ("IsSoundOn") == 0) {
            gameObject.GetComponent<SpriteRenderer> ().sprite = OnOffSprites [1];
            if (ProjectManager.MFX != null) {
                ProjectManager.MFX.StopAll ();
            }
            AudioListener.volume = 0;
            PlayerPrefs.SetInt ("IsSoundOn", 1);

        } else {
            PlayerPrefs.SetInt ("IsSoundOn", 0);

            gameObject.GetComponent<SpriteRenderer> ().sprite = OnOffSprites [0];
            PlayAudio ();
            AudioListener.volume = 1;
        }

        PlayerPrefs.Save();
    }

}

using UnityEngine;

public class NoVideoAvailable : MonoBehaviour {

    /// <summary>
    /// Static flag that some other script sets; the panel shows only while it is true.
    /// </summary>
    public static bool videoNotAvailable;
    public GameObject noVideoPanael;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ShowNoVideoPanel()
    {
        if(videoNotAvailable)
        noVideoPanael.SetActive(true);
    }

    public void CloseNoVideoPanel()
    {
        noVideoPanael.SetActive(false);
        // Resets the flag so the panel doesn't come back on the next request.
        videoNotAvailable = false;
    }
}

/*
 * Pauses the game while shown by setting timeScale to 0. crossBtn resumes it and closes the popup.
 * If videoWatchedDone is 1, crossBtn also resets it to 0 and calls Data.RewardedAdWatched.
 */
using UnityEngine;

public class videoEroorPopup : MonoBehaviour
{
   
    void OnEnable()
    {
        Time.timeScale = 0;
    }
   
    void Update()
    {
        
    }

    public void crossBtn()
    {
        Time.timeScale = 1;
        gameObject.SetActive(false);
        if(PlayerPrefs.GetInt("videoWatchedDone")==1)
        {
            PlayerPrefs.SetInt("videoWatchedDone",0);
            Data.RewardedAdWatched();
        }
    }
}

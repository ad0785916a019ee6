/*
 * Sets up a mini game scene and routes between its play dialog, its replay dialog and two game
 * variants. Start resets the shared CCAppController score flags and registers this instance in
 * DProjectManager.miniGame. It then takes one of three paths: a pending replay request, a return
 * to lastScene, or a fresh start. replayTextCount is static, so it survives scene loads. That
 * count links CheckVid, which enables a bullet image named after the count, to VideoWatched, which
 * consumes the count and marks the scene in PlayerPrefs before reloading it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MiniGame : MonoBehaviour
{
    public GameObject miniGame;
    public GameObject gamePlayDialog;
    public GameObject gameReplayDialog;
    /// <summary>
    /// -1 means no replay offer and 1 means one pending offer. VideoWatched lowers 1 to 0, and
    /// CheckVid turns 0 back into 1.
    /// </summary>
    public static int replayTextCount = -1;
    public bool setTargetScore;
    public int targetScore = 500;    
   
    public GameObject replayText;
    public GameObject replayTextTimes;
    public GameObject score300;
    public GameObject playGame;
    public GameObject miniGameTapOddOne;

    public string lastScene;

    // Use this for initialization
    void Start()
    {
        CCAppController.Cscore = 0;
        CCAppController.Ctimeover = false;
        CCAppController.Cbombing = false;
        CCAppController.gameOver = false;
        Debug.LogError("Start");
        DProjectManager.miniGame = this;
        if (DProjectManager.isReplay == true)
        {
            // The flag is cleared before Replay runs, so the next load of this scene takes the
            // normal path.
            DProjectManager.isReplay = false;
            Replay();
        }
        else if (DProjectManager.loadSceneName == lastScene)
        {
            if (PlayerPrefs.GetInt("RemoveAds") != 1)
            {
                replayTextCount = 1;
                score300.SetActive(true);
                this.playGame.SetActive(false);
            }
            else if (DProjectManager.loadSceneName == lastScene)
            {
                SceneManager.LoadScene("BabyBath");
            }
        }
        else
        {
            Debug.LogError("Inside Else Of ProjectManager.isReplay");
            replayTextCount = -1;
        }

        // Only when the inspector flag is set does this scene override the shared required score.
        if (setTargetScore == true)
        {
            DProjectManager.requiredScore = targetScore;
        }
    }

    public void StartMiniGame()
    {
        if (DProjectManager.loadSceneName == lastScene)
        {
            miniGame.SetActive(true);
        }
        else
        {
            miniGameTapOddOne.SetActive(true);
        }
        gamePlayDialog.SetActive(false);
        gameReplayDialog.SetActive(false);
    }
    public void Replay()
    {
        miniGame.SetActive(false);
        miniGameTapOddOne.SetActive(false);
        gamePlayDialog.SetActive(false);
        gameReplayDialog.SetActive(true);

        CheckVid();
    }

    void CheckVid()
    {

        // The key is the scene name, and a missing key reads as 0, meaning no video watched yet.
        // Example: loadSceneName equals lastScene, no key is stored and replayTextCount is 0. The
        // count becomes 1, and the object named "1" gets its Image enabled.
        if (PlayerPrefs.GetInt("" + DProjectManager.loadSceneName) == 0 && DProjectManager.loadSceneName == lastScene)
        {
            replayText.SetActive(false);
            replayTextTimes.SetActive(true);
            if(replayTextCount == 0)
            {
                replayTextCount = 1;

            }
            if (GameObject.Find("" + replayTextCount) != null)
            {
                //Switching Bullets Visibility Based On The Images
                GameObject.Find("" + replayTextCount).GetComponent<Image>().enabled = true;
            }
        }
    }

    public void WatchVideoCaller()
    {
        if (GameObject.Find("RewardedVideoCaller") != null)
        {
            Debug.LogError("RewardedVideoCaller");
            PlayerPrefs.SetString("ObjectToFind", this.gameObject.name);
            GameObject.Find("RewardedVideoCaller").GetComponent<WatchVideo>().SendMessage("ShowRewardedAd");
        }
    }

    public void VideoWatched()
    {
        Debug.LogError("VideoWatched Else");
        // Only a pending offer (count 1) is consumed. Setting the scene key to 1 makes CheckVid
        // skip the bullets on later replays.
        if (replayTextCount == 1)
        {
            replayTextCount--;
            PlayerPrefs.SetInt("" + DProjectManager.loadSceneName, 1);
        }

        Application.LoadLevel(DProjectManager.loadSceneName);
        Debug.LogError("VideoWatched");
    }

    public void SceneSelection()
    {
        ProjectManager.isFromGamePlay = true;
        SceneLoader.LoadScene(2);
    }
}

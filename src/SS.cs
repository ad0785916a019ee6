/*
 * Loads scenes from a selection menu, showing a loading panel first. With ads on, the three baby
 * scenes load CMainScene and leave their own name in DProjectManager.loadSceneName. Every other
 * case plays the ending particles and loads the scene through SceneLoader after half a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SS : MonoBehaviour
{
    public GameObject loadingScenePanel;
    private void OnEnable()
    {
        // Clears the mini game return flag each time this menu is enabled.
        indicatorController.isComingFromMiniGame = false;
    }
    public void LoadScene(string nameOfScene)
    {
        if (PlayerPrefs.GetInt("RemoveAds") != 1)
        {
            // Example: BabyCare with RemoveAds 0 stores BabyCare in loadSceneName, which MiniGame
            // later compares with its lastScene, and loads CMainScene.
            if (nameOfScene == "BabyBath" || nameOfScene == "BabyCare" || nameOfScene == "BabyCleaning")
            {
                loadingScenePanel.SetActive(true);
                DProjectManager.loadSceneName = nameOfScene;
                SceneManager.LoadScene("CMainScene");
            }
            else
            {
                loadingScenePanel.SetActive(true);
                StartCoroutine(WaitAndLoadScenePlayCompletionParticle(.5f, nameOfScene));
            }
        }
        else if (PlayerPrefs.GetInt("RemoveAds") == 1)
        {
            loadingScenePanel.SetActive(true);
            StartCoroutine(WaitAndLoadScenePlayCompletionParticle(.5f, nameOfScene));
        }
    }
    IEnumerator WaitAndLoadScenePlayCompletionParticle(float waitTime, string nameOfScene)
    {
        // Particles start before the wait, so they play during the half second before the load.
        ProjectManager.playparticles(Particle_name.Ending_celebrations);
        yield return new WaitForSeconds(waitTime);
        SceneLoader.LoadScene(nameOfScene);
    }
    public void Home()
    {
        SceneLoader.LoadScene(1);
    }
    public void LoadingTime()
    {
    }
}

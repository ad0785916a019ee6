/*
 * Each time it is enabled, waits delayBeforeSceneLoad seconds. It then plays the ending
 * celebration particles and loads the scene named desiredSceneName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class LevelToLoad : MonoBehaviour
{
    public float delayBeforeSceneLoad;
    public string desiredSceneName;
    void OnEnable()
    {
        Invoke("LoadLevel", delayBeforeSceneLoad);
    }

    public void LoadLevel()
    {
        ProjectManager.playparticles(Particle_name.Ending_celebrations);
        SceneManager.LoadScene(desiredSceneName);

    }
}

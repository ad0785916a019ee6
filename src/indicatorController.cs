/*
 * Runs the bedtime sequence. On enable, the static isComingFromMiniGame flag decides whether the
 * night scene or the oxygen object is shown. Blanket and lamp work through fixed indices of
 * objectsToBeActivated. Lamp ends with a coroutine that re-adds the SpriteOnOff components, shows
 * a prompt and loads the MiniGame scene. minigameFinalPosition sets the flag before loading
 * Sleeping.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class indicatorController : MonoBehaviour
{
    public GameObject[] objectsToBeActivated;
    public GameObject lampIndi;
    public GameObject snorting;

    public GameObject nightScene;
    public GameObject oxygen;
    /// <summary>
    /// Static, so its value carries across scene loads.
    /// </summary>
    public static bool isComingFromMiniGame;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnEnable()
    {
        if (isComingFromMiniGame == false)
        {
            if (nightScene)
            {
                nightScene.SetActive(true);
            }
            if (oxygen)
            {
                oxygen.SetActive(false);
            }
        }
        if (isComingFromMiniGame == true)
        {
            if (nightScene)
            {
                nightScene.SetActive(false);
            }
            if (oxygen)
            {
                oxygen.SetActive(true);
            }
        }
    }
    public void Blanket()
    {
        ProjectManager.PlaySound(SoundName.dragdrop);
        objectsToBeActivated[0].SetActive(false);
        objectsToBeActivated[1].GetComponent<Animator>().enabled = true;
        objectsToBeActivated[2].GetComponent<Button>().enabled = true;

    }

    public void lamp()
    {
        ProjectManager.PlaySound(SoundName.buttonpress);
        if (snorting)
            snorting.SetActive(true);
        objectsToBeActivated[0].SetActive(false);
        ProjectManager.PlaySound(SoundName.timetosleep);
        objectsToBeActivated[1].SetActive(true);
        objectsToBeActivated[2].GetComponent<Button>().enabled = false;
        // SpriteOnOff on entries 3 and 4 is destroyed and their Images are forced on during the
        // lamp wait; lampisOff adds new components back after 5 seconds.
        Destroy(objectsToBeActivated[3].GetComponent<SpriteOnOff>());
        objectsToBeActivated[3].GetComponent<Image>().enabled = true;
        Destroy(objectsToBeActivated[4].GetComponent<SpriteOnOff>());
        objectsToBeActivated[4].GetComponent<Image>().enabled = true;

        StartCoroutine(lampisOff());
    }

    /// <summary>
    /// Timeline after lamp: at 5 s it restores components and hides entry 1 and snorting; at 7 s it
    /// shows entry 5 with a sound; at 10 s it hides entry 5 and loads MiniGame. The array needs at
    /// least six entries.
    /// </summary>
    IEnumerator lampisOff()
    {
        yield return new WaitForSeconds(5);
        objectsToBeActivated[3].AddComponent<SpriteOnOff>();
        objectsToBeActivated[4].AddComponent<SpriteOnOff>();
        objectsToBeActivated[1].SetActive(false);
        if (snorting)
            snorting.SetActive(false);
        yield return new WaitForSeconds(2);
        objectsToBeActivated[5].SetActive(true);
        ProjectManager.PlaySound(SoundName.hurry_up);
        yield return new WaitForSeconds(3);
        objectsToBeActivated[5].SetActive(false);
        SceneManager.LoadScene("MiniGame");

    }

    public void LampIndicator()
    {
        if (GameObject.Find("Lamp").GetComponent<Button>().enabled)
        {
            lampIndi.SetActive(true);
        }
        else
        {
            lampIndi.SetActive(false);
        }
    }
}

/*
 * Unlocks the scene buttons on a tk2d level select screen and handles their messages. Awake
 * enables the collider of each unlocked button from Scene_2 on, points its tk2dButton at
 * MoveToSceneFunc and destroys its second child. With ads present, NumberOfUnlockScenes sets the
 * count; with RemoveAds set, Scene_2 to Scene_8 are all unlocked. ShowDialog and HideDialog toggle
 * the previous level dialog and switch the scene, home and sound colliders the opposite way.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MoveToScene : MonoBehaviour
{
    public GameObject dialogPreviousLevel;

    void Awake()
    {
        Debug.Log("NumberOfUnlockScenes Are : " + PlayerPrefs.GetInt("NumberOfUnlockScenes"));
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            // Starting i at 1 maps buttons to Scene_2 through Scene_(n+1), and Scene_1 is left
            // alone. Example: NumberOfUnlockScenes 3 unlocks Scene_2, Scene_3 and Scene_4. A name
            // Find cannot resolve returns null and throws.
            for (int i = 1; i <= PlayerPrefs.GetInt("NumberOfUnlockScenes"); i++)
            {
                Debug.Log("Searching Scene Number : " + "Scene_" + (i + 1));
                GameObject.Find("Scene_" + (i + 1)).transform.GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("Scene_" + (i + 1)).transform.GetComponent<tk2dButton>().messageName = "MoveToSceneFunc";

                // GetChild(1) throws unless the button has at least two children.
                if (GameObject.Find("Scene_" + (i + 1)).transform.GetChild(1).transform.gameObject != null)
                {
                    Destroy(GameObject.Find("Scene_" + (i + 1)).transform.GetChild(1).transform.gameObject);
                }
            }
        }
        else
        {
            for (int i = 1; i <= 7; i++)
            {
                GameObject.Find("Scene_" + (i + 1)).transform.GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("Scene_" + (i + 1)).transform.GetComponent<tk2dButton>().messageName = "MoveToSceneFunc";

                if (GameObject.Find("Scene_" + (i + 1)).transform.GetChild(1).transform.gameObject != null)
                {
                    Destroy(GameObject.Find("Scene_" + (i + 1)).transform.GetChild(1).transform.gameObject);
                }
            }
        }
    }
    void MoveToSceneFunc(int sceneNumber)
    {
        // The button's int argument is used directly as a build index.
        Application.LoadLevel(sceneNumber);
    }

    void GoToMainMenu()
    {
        SceneManager.LoadScene(1);
    }

    void ShowDialog()
    {
        dialogPreviousLevel.SetActive(true);
        EnableButtons(false);
    }
    void HideDialog()
    {
        dialogPreviousLevel.SetActive(false);
        EnableButtons(true);
    }
    void EnableButtons(bool value)
    {
        // Covers Scene_1 through Scene_8 whatever Awake unlocked, so HideDialog enables the
        // colliders of buttons Awake left alone too.
        for (int i = 1; i <= 8; i++)
        {
            GameObject.Find("Scene_" + i).transform.GetComponent<BoxCollider>().enabled = value;
        }
        GameObject.Find("home-button").transform.GetComponent<BoxCollider>().enabled = value;
        GameObject.Find("sound-button").transform.GetComponent<BoxCollider>().enabled = value;
    }
}

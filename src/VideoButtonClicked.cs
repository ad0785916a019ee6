/*
 * Opens and closes a watch-video-or-buy dialog. Opening moves the main camera, disables the home
 * collider in CharacterSelection, activates WatchVideoOrBuy and aims its watch video button at
 * this object's parent. Closing restores the collider and hides the parent.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class VideoButtonClicked : MonoBehaviour
{
	private Vector3 buyButton = new Vector3(0f, 0f, -10f);


    public void ShowDialgoueBox()
    {
        Camera.main.transform.position = new Vector3(0f, 19.81f, -10);
        if (Application.loadedLevelName == "CharacterSelection")
        {
            GameObject.Find("home").GetComponent<BoxCollider2D>().enabled = false;
        }

        if (GameObject.Find("WatchVideoHandler") != null)
        {
            // Activation has to come first, because the global Find on the next line does not see
            // inactive objects.
            GameObject.Find("WatchVideoHandler").transform.Find("WatchVideoOrBuy").gameObject.SetActive(true);   // Watch Video Button

            GameObject.Find("WatchVideoOrBuy").transform.Find("watch video button").GetComponent<tk2dButton>().targetObject = (transform.parent).gameObject;
            GameObject.Find("WatchVideoOrBuy").transform.Find("watch video button").GetComponent<tk2dButton>().viewCamera = Camera.main;


        }
    }
    public void CloseDialgoueBox()
    {
        if (Application.loadedLevelName == "CharacterSelection")
        {
            GameObject.Find("home").GetComponent<BoxCollider2D>().enabled = true;
        }
        // Hiding the parent hides this button too, since it is a child.
        gameObject.transform.parent.gameObject.SetActive(false);

    }
}

/*
 * When any 2D trigger enters, hides miniGame and shows oxygenPanel, whatever the other collider
 * is.
 */
using UnityEngine;

public class collisionDetector : MonoBehaviour
{

    public GameObject miniGame, oxygenPanel;
    void OnTriggerEnter2D(Collider2D other)
    {
        {

            Debug.Log("Collision is Detected");
            miniGame.SetActive(false);
            oxygenPanel.SetActive(true);



        }

    }
}

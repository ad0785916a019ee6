/*
 * A touch that begins on this object's BoxCollider2D shows Baby and starts its Animator. It also
 * hides the indicator. After waitTime seconds it activates ultraSoundResult.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UltraSoundResult : MonoBehaviour
{
    public GameObject indicator;
    public GameObject Baby;
    public GameObject ultraSoundResult;
    public float waitTime;
    // Update is called once per frame
    void Update()
    {
        if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
        {
            if (Utility.isClicked_2D(GetComponent<BoxCollider2D>()))
            {
                print("Dragging Started");

                Baby.GetComponent<SpriteRenderer>().enabled = true;
                Baby.GetComponent<Animator>().enabled = true;
                indicator.SetActive(false);

                // One coroutine starts for each qualifying touch. Each waits waitTime, then
                // activates ultraSoundResult; doing so again changes nothing once it is already
                // on.
                StartCoroutine(StartUltraSoundResultObject());
            }

        }
    }

    IEnumerator StartUltraSoundResultObject()
    {
        yield return new WaitForSeconds(waitTime);
        ultraSoundResult.SetActive(true);
    }
}

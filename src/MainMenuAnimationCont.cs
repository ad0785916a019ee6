/*
 * Staggers main menu animations each time the object is enabled. Element 0 animates at once,
 * element 1 after 2 seconds, and element 2 after 3.3 seconds, when element 3 is also activated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainMenuAnimationCont : MonoBehaviour
{
    /// <summary>
    /// Needs at least four entries, and the first three must carry an Animator.
    /// </summary>
    public GameObject[] objectToBeActivate;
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
        objectToBeActivate[0].GetComponent<Animator>().enabled = true;
        StartCoroutine(WaitForAnimation());
    }
    IEnumerator WaitForAnimation()
    {
        yield return new WaitForSeconds(2f);
        objectToBeActivate[1].GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(1.3f);
        objectToBeActivate[2].GetComponent<Animator>().enabled = true;
        objectToBeActivate[3].SetActive(true);
    }
}

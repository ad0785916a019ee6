/*
 * Chooses which selection panel shows when the menu starts and keeps two mom eye images blinking.
 * The static ProjectManager.isFromGamePlay flag sends a returning player straight to scene
 * selection, and it is cleared here so the next start opens mom selection instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class CheckisFromGamePlay : MonoBehaviour
{
    public GameObject BabySelection;
    public GameObject SceneSelection;
    public GameObject MomSelection;
    public Image mom1Eyes;
    public Image mom2Eyes;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("BlinkEyes");
        if (ProjectManager.isFromGamePlay == true)
        {
            SceneSelection.SetActive(true);

            BabySelection.SetActive(false); MomSelection.SetActive(false);


            ProjectManager.isFromGamePlay = false;
        }

        else
        {
            SceneSelection.SetActive(false);

            BabySelection.SetActive(false); MomSelection.SetActive(true);
        }
    }

    /// <summary>
    /// Swaps which eye image is shown every 0.5 s and starts itself again at the end, so the
    /// blinking repeats for as long as this object stays active.
    /// </summary>
    IEnumerator BlinkEyes()
    {
        yield return new WaitForSeconds(0.5f);


        mom1Eyes.GetComponent<Image>().enabled = true;
        mom2Eyes.GetComponent<Image>().enabled = false;

        yield return new WaitForSeconds(0.5f);

        mom1Eyes.GetComponent<Image>().enabled = false;
        mom2Eyes.GetComponent<Image>().enabled = true;

        StartCoroutine("BlinkEyes");
    }


    // Update is called once per frame
    void Update()
    {
   
        
    }
}

/*
 * Drives one step of the baby bath sequence, set up on each instance through optional references
 * and flags. When something enters its trigger, it disables the current object's box collider and
 * plays any assigned animations. Depending on the flags, it also starts the foam spread or a
 * three-second wait. After the wait it reveals the next object, indicator and collider and makes
 * the sponge draggable. ShampoImage shows the shampoo image. FoamImage swaps the spreading foam
 * for the still foam image and hands over to the next object at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NextObjectBabyBath : MonoBehaviour
{
    public GameObject currentObj;
    public GameObject currentCollider;
    public GameObject nextObj;
    public GameObject nextcollider;
    public GameObject nextindicator;
    public GameObject playAnimation;
    public GameObject ShampoBottleAnim;
    public GameObject shampoImage;
    public GameObject Spung;
    public GameObject FoamSpread;
    public GameObject FoamStillImage;
    public GameObject soapCollider;
    /// <summary>
    /// When true, entering the trigger starts the three-second wait that reveals the next step.
    /// </summary>
    public bool StartCouroutine;
    /// <summary>
    /// When true, entering the trigger enables the shampoo image's Animator and activates the foam
    /// spread.
    /// </summary>
    public bool spungisOn;
    public bool destoryImages;
    public bool foamImages;
    public GameObject[] destoryObjects;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (playAnimation != null)
        {
            playAnimation.SetActive(true);
        }
        // currentObj must be assigned and have a BoxCollider2D, because this line uses it
        // directly.
        currentObj.GetComponent<BoxCollider2D>().enabled = false;
        if (ShampoBottleAnim != null)
        {
            ShampoBottleAnim.GetComponent<Animator>().enabled = true;
        }
        if (StartCouroutine)
        {
            StartCoroutine(waitforAnimation());
        }
        if (spungisOn)

        {
            if (shampoImage != null)
            {
                shampoImage.GetComponent<Animator>().enabled = true;
            }
            if (FoamSpread != null)
            {
                FoamSpread.SetActive(true);
            }
        }
        if (soapCollider != null)
        {
            soapCollider.SetActive(false);
        }
    }
    IEnumerator waitforAnimation()
    {
        yield return new WaitForSeconds(3);
        if (nextObj != null)
        {
            nextObj.SetActive(true);
        }

        if (nextindicator != null)
        {
            nextindicator.SetActive(true);

        }
        if (nextcollider != null)
        {
            nextcollider.SetActive(true);
        }
        if (Spung != null)
        {
            // Spung must have a Drag component; enabling it lets the sponge be dragged only
            // after the wait.
            Spung.GetComponent<Drag>().enabled = true;
        }
    }
    public void ShampoImage()
    {
        if (shampoImage != null)
        {
            shampoImage.SetActive(true);
        }
    }
    public void FoamImage()
    {
        // Runs only when foamImages is set, and otherwise does nothing. It activates the next step
        // immediately instead of waiting like the trigger path.
        if (foamImages)
        {

            if (nextObj != null)
            {
                nextObj.SetActive(true);
            }

            if (nextindicator != null)
            {
                nextindicator.SetActive(true);

            }
            if (nextcollider != null)
            {
                nextcollider.SetActive(true);
            }
            if (FoamStillImage != null)
            {
                FoamStillImage.SetActive(true);
            }
            if(FoamSpread != null)
            {
                FoamSpread.SetActive(false);
            }
            if (currentObj != null)
            {
                currentObj.SetActive(false);
            }
        }
    }

}

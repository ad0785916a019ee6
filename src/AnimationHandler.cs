/*
 * On a click, sets new lip expressions through ProjectManager.LipsChanges and BabyLipsChanges
 * using expressionChangeTime. It also plays the optional Animation and hides the optional
 * indicator. After animationDelayTime seconds it hides TubeParent and switches off its collider.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using UnityEngine.UI;

public class AnimationHandler : MonoBehaviour
{
    public GameObject TubeParent;
    public Animation myAnimations;
    public float animationDelayTime;
    public LipAnim selectAnimation;
    public float expressionChangeTime;
    public GameObject indicator;
    public LipAnim1 selectBabyAnimation;

    void OnMouseDown()
    {
        ProjectManager.LipsChanges(selectAnimation, expressionChangeTime);
        if (myAnimations != null)
        {
            myAnimations.Play();
        }
        StartCoroutine(Delay());
        if(indicator!=null)
        {
            indicator.SetActive(false);
        }
        ProjectManager.BabyLipsChanges(selectBabyAnimation, expressionChangeTime);


    }

    /// <summary>
    /// Waits animationDelayTime seconds. It then turns off TubeParent's SpriteRenderer and
    /// BoxCollider2D, so the tube is hidden and no longer takes clicks. Nothing happens if
    /// TubeParent is unset.
    /// </summary>
    IEnumerator Delay()
    {
        yield return new WaitForSeconds(animationDelayTime);

        if (TubeParent != null)
        {
            TubeParent.GetComponent<SpriteRenderer>().enabled = false;
            TubeParent.GetComponent<BoxCollider2D>().enabled = false;
        }



    }
}

/*
 * Registers itself with ProjectManager on Start so other code can change the mom's lip sprite
 * through it. The lips array is indexed by the LipAnim value, and index 0 is the resting sprite
 * that timed changes return to.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MomyAnimationController : MonoBehaviour
{
    public GameObject lipExpression;
    public Sprite[] lips;

    // Start is called before the first frame update
    void Start()
    {
        ProjectManager.LipsChange = this;
    }
    public IEnumerator ChangeExpression(LipAnim lipAnim, float animtime)
    {
        lipExpression.GetComponent<SpriteRenderer>().sprite = lips[(int)lipAnim];

        yield return new WaitForSeconds(animtime);

        lipExpression.GetComponent<SpriteRenderer>().sprite = lips[0];

    }



    public void MommyChangeExpression(LipAnim lipAnim, float animtime)
    {
        StartCoroutine(ChangeExpression(lipAnim, animtime));
    }

    public void ChangeLipAnim(LipAnim lipAnim)
    {
        lipExpression.GetComponent<SpriteRenderer>().sprite = lips[(int)lipAnim];

    }


}

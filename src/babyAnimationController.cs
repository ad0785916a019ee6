using System.Collections;
using UnityEngine;

/// <summary>
/// The baby's expressions, as MomyAnimationController does the mom's; ProjectManager.BabyLipsChanges
/// reaches the one that started last.
/// </summary>
public class babyAnimationController : MonoBehaviour
{
    public GameObject lipExpression;
    public Sprite[] lips;

    void Start()
    {
        ProjectManager.BabyLipsChange = this;
    }

    /// <summary>
    /// Shows lips[(int)lipAnim], then the resting mouth, lips[0], after animtime.
    /// </summary>
    IEnumerator ChangeExpression(LipAnim1 lipAnim, float animtime)
    {
        lipExpression.GetComponent<SpriteRenderer>().sprite = lips[(int)lipAnim];

        yield return new WaitForSeconds(animtime);

        lipExpression.GetComponent<SpriteRenderer>().sprite = lips[0];
    }

    public void BabyChangeExpression(LipAnim1 lipAnim, float animtime)
    {
        StartCoroutine(ChangeExpression(lipAnim, animtime));
    }
}

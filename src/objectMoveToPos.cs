/*
 * On each enable, tweens this object to local position pos in 0.7 seconds with an ease-in-back
 * curve.
 */
using UnityEngine;

public class objectMoveToPos : MonoBehaviour
{
    public Vector3 pos;
    private void OnEnable()
    {
        iTween.MoveTo(gameObject, iTween.Hash("position", pos, "time", 0.7f, "islocal", true, "easetype", iTween.EaseType.easeInBack));
    }
    // Update is called once per frame
    void Update()
    {

    }
}

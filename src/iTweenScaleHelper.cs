using UnityEngine;

/// <summary>
/// Scales its object to EndScale over time whenever it is turned on.
/// </summary>
public class iTweenScaleHelper : MonoBehaviour
{
    public Vector3 EndScale = Vector3.one;
    public float time = 1f;

    void OnEnable()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", EndScale.x, "y", EndScale.y, "z", EndScale.z, "time", time));
    }
}

using UnityEngine;

/// <summary>
/// Moves its object to EndPoint over time whenever it is turned on, or when PlayTween is called.
/// </summary>
public class iTweenMoveHelper : MonoBehaviour
{
    public Vector3 EndPoint;
    public float time = 1f;

    void OnEnable()
    {
        PlayTween();
    }

    public void PlayTween()
    {
        iTween.MoveTo(gameObject, iTween.Hash("position", EndPoint, "time", time));
    }
}

/*
 * Starts one iTween animation on this object in Start. PlayPath chooses the iTween call from
 * toTransform and passes it the named iTweenPath's points with the inspector's time, ease, loop
 * type and delay.
 */
using UnityEngine;

public class PathPlayer : MonoBehaviour
{
    /// <summary>
    /// Each value selects the iTween method of the same name in PlayPath.
    /// </summary>
    public enum ToTransform
    {
        MoveTo,
        MoveFrom,
        RotateTo,
        RotateFrom,
        ScaleTo,
        ScaleFrom
    }

    /// <summary>
    /// These inspector fields are read once, when Start calls PlayPath, so changing them later has
    /// no effect on the running tween.
    /// </summary>
    public iTween.EaseType EaseType = iTween.EaseType.linear;
    public float time = 1f;
    public string pathName;
    public iTween.LoopType loopType;
    public ToTransform toTransform;
    public float delay;
    // Use this for initialization
    void Start()
    {
        PlayPath();
    }

    void PlayPath()
    {
        // The six branches cover all six enum members, so exactly one iTween call is made.
        if (toTransform == ToTransform.MoveFrom)
        {
            // Only MoveFrom passes movetopath false, so iTween adds no curve from the current
            // position to the path's start.
            iTween.MoveFrom(this.gameObject, iTween.Hash("path", iTweenPath.GetPath(pathName), "time", time, "easeType", EaseType, "loopType", loopType, "delay", delay, "movetopath", false));
        }
        else if (toTransform == ToTransform.MoveTo)
        {
            iTween.MoveTo(this.gameObject, iTween.Hash("path", iTweenPath.GetPath(pathName), "time", time, "easeType", EaseType, "loopType", loopType, "delay", delay));

        }
        else if (toTransform == ToTransform.ScaleFrom)
        {
            iTween.ScaleFrom(this.gameObject, iTween.Hash("path", iTweenPath.GetPath(pathName), "time", time, "easeType", EaseType, "loopType", loopType, "delay", delay));

        }
        else if (toTransform == ToTransform.ScaleTo)
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("path", iTweenPath.GetPath(pathName), "time", time, "easeType", EaseType, "loopType", loopType, "delay", delay));

        }
        else if (toTransform == ToTransform.RotateTo)
        {
            iTween.RotateTo(this.gameObject, iTween.Hash("path", iTweenPath.GetPath(pathName), "time", time, "easeType", EaseType, "loopType", loopType, "delay", delay));

        }
        else if (toTransform == ToTransform.RotateFrom)
        {
            iTween.RotateFrom(this.gameObject, iTween.Hash("path", iTweenPath.GetPath(pathName), "time", time, "easeType", EaseType, "loopType", loopType, "delay", delay));

        }
    }
}

/*
 * Starts one iTween position shake on this object in Start. The shake runs along the axis named in
 * axis, by floatUpto.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Shaky : MonoBehaviour
{
    public iTween.EaseType EaseType = iTween.EaseType.linear;
    public float time = 1f;
    public string axis = "x";
    public iTween.LoopType loopType;
    public float delay;
    public float floatUpto;
    // Use this for initialization
    void Start()
    {
        Shake();
    }

    void Shake()
    {
        // axis is used as the Hash key itself, so it must be one of iTween's axis keys such as x,
        // y or z.
        iTween.ShakePosition(this.gameObject, iTween.Hash("time", time, axis, floatUpto, "easeType", EaseType, "loopType", loopType, "delay", delay));
    }
}

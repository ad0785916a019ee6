/*
 * Deactivates its object endTime seconds after each enable, counting scaled frame time in Update.
 */
using UnityEngine;

public class deactivationAfterTime : MonoBehaviour {

    public float endTime;
    float time;
    bool isStart;
	// Use this for initialization
	void Start () {
	   
	}
	
	// Update is called once per frame
	void Update () {
        if (isStart)
        {
            time += Time.deltaTime;
            if (time >= endTime)
            {
                gameObject.SetActive(false);
                time = 0;
                isStart = false;

            }
        }
	}


    /// <summary>
    /// Each enable restarts the count from zero, so re-enabling gives the object a full endTime
    /// again.
    /// </summary>
    void OnEnable()
    {
        isStart = true;
        time = 0;

    }
}

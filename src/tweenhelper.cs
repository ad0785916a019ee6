/*
 * Slides this object to a saved position when its scene starts. Awake resets the stored sceneIndex
 * to 0 when the static comingFromMainMenu flag is set. Start reads sceneIndex: for 1 to 8 it sets
 * the iTweenMoveHelper end point x to endpoints[index + 1], then plays the tween; for 0 it plays
 * with the existing end point. Index 8 also writes the stored value back to 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class tweenhelper : MonoBehaviour
{
    /// <summary>
    /// Static, so it is set before this scene loads, and Awake clears it after a single use.
    /// </summary>
    public static bool comingFromMainMenu = false;
    private int selectionIndex;
    /// <summary>
    /// Must hold at least 10 entries for index 8, and entries 0 and 1 are never read here.
    /// </summary>
    public float[] endpoints;

    void Awake()
    {

        if (comingFromMainMenu == true)
        {
            PlayerPrefs.SetInt("sceneIndex", 0);
            comingFromMainMenu = false;
        }
    }
    void Start()
    {
        // Values outside 0 to 8 match no branch, so no tween plays. Example: sceneIndex 3 sets
        // EndPoint to (endpoints[4], 0, 0).
        selectionIndex = PlayerPrefs.GetInt("sceneIndex", 0);

        if (selectionIndex == 0)
        {
            GetComponent<iTweenMoveHelper>().PlayTween();
        }
        else if (selectionIndex == 1)
        {
            GetComponent<iTweenMoveHelper>().EndPoint = new Vector3(endpoints[2], 0, 0);
            GetComponent<iTweenMoveHelper>().PlayTween();
        }
        else if (selectionIndex == 2)
        {
            GetComponent<iTweenMoveHelper>().EndPoint = new Vector3(endpoints[3], 0, 0);
            GetComponent<iTweenMoveHelper>().PlayTween();
        }
        else if (selectionIndex == 3)
        {
            GetComponent<iTweenMoveHelper>().EndPoint = new Vector3(endpoints[4], 0, 0);
            GetComponent<iTweenMoveHelper>().PlayTween();
        }
        else if (selectionIndex == 4)
        {
            GetComponent<iTweenMoveHelper>().EndPoint = new Vector3(endpoints[5], 0, 0);
            GetComponent<iTweenMoveHelper>().PlayTween();
        }
        else if (selectionIndex == 5)
        {
            GetComponent<iTweenMoveHelper>().EndPoint = new Vector3(endpoints[6], 0, 0);
            GetComponent<iTweenMoveHelper>().PlayTween();
        }
        else if (selectionIndex == 6)
        {
            GetComponent<iTweenMoveHelper>().EndPoint = new Vector3(endpoints[7], 0, 0);
            GetComponent<iTweenMoveHelper>().PlayTween();
        }
        else if (selectionIndex == 7)
        {
            GetComponent<iTweenMoveHelper>().EndPoint = new Vector3(endpoints[8], 0, 0);
            GetComponent<iTweenMoveHelper>().PlayTween();
        }
        else if (selectionIndex == 8)
        {
            GetComponent<iTweenMoveHelper>().EndPoint = new Vector3(endpoints[9], 0, 0);
            GetComponent<iTweenMoveHelper>().PlayTween();
            // Only the last position resets the stored index, so the next entry starts from the
            // existing end point.
            PlayerPrefs.SetInt("sceneIndex", 0);

        }

    }
    // Update is called once per frame
    void Update()
    {

    }
}

/*
 * Two seconds after Start, and only when ProjectManager.activeInScene is set, sends four mom
 * figures moving. Four coroutines each find one figure by name and start a ping-pong iTween MoveTo
 * along that figure's own named iTweenPath, with a time of 3.5 seconds. All four write the same
 * private fields just before building their Hash, so each call captures the values set in its own
 * coroutine.
 */
using UnityEngine;
using System.Collections;
public class SelectionScene : MonoBehaviour
{
    Vector3 EndPoint;
    float delay;
    iTween.LoopType loopType;
    float time = 1f;
    iTween.EaseType EaseType = iTween.EaseType.linear;
    // Use this for initialization
    void Start()
    {
        if (ProjectManager.activeInScene != null)
            StartCoroutine(Wait());
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2f);
        // All four start in one frame and each yields a zero wait first, so the figures begin
        // moving together.
        StartCoroutine(AsianAnimation());
        StartCoroutine(BlackAnimation());
        StartCoroutine(ChineseAnimation());
        StartCoroutine(EnglishAnimation());
    }
    IEnumerator AsianAnimation()
    {
        yield return new WaitForSeconds(0f);
        // Asian and Chinese get a 0.1 second delay and Black and English none, which offsets the
        // pairs slightly.
        EndPoint = new Vector3(0f, 0f, 3.1f);
        time = 3.5f;
        delay = 0.1f;
        loopType = iTween.LoopType.pingPong;
        EaseType = iTween.EaseType.linear;

        // An active object with exactly this name must exist, since Find skips inactive objects
        // and returns null.
        GameObject AsianMommy = GameObject.Find("1-asian-mom");
        iTween.MoveTo(AsianMommy, iTween.Hash("path", iTweenPath.GetPath("SinPathAsian"), "time", time, "easetype", EaseType, "delay", delay, "looptype", loopType));
    }
    IEnumerator BlackAnimation()
    {
        yield return new WaitForSeconds(0f);
        EndPoint = new Vector3(0f, 0f, 3.1f);
        time = 3.5f;
        delay = 0f;
        loopType = iTween.LoopType.pingPong;
        EaseType = iTween.EaseType.linear;

        GameObject BlackMommy = GameObject.Find("2-black-mom");
        iTween.MoveTo(BlackMommy, iTween.Hash("path", iTweenPath.GetPath("SinPathBlack"), "time", time, "easetype", EaseType, "delay", delay, "looptype", loopType));
    }
    IEnumerator ChineseAnimation()
    {
        yield return new WaitForSeconds(0f);
        EndPoint = new Vector3(0f, 0f, 3.1f);
        time = 3.5f;
        delay = 0.1f;
        loopType = iTween.LoopType.pingPong;
        EaseType = iTween.EaseType.linear;
        GameObject ChineseMommy = GameObject.Find("3-chinese-mom");
        iTween.MoveTo(ChineseMommy, iTween.Hash("path", iTweenPath.GetPath("SinPathChinese"), "time", time, "easetype", EaseType, "delay", delay, "looptype", loopType));
    }

    IEnumerator EnglishAnimation()
    {
        yield return new WaitForSeconds(0f);
        EndPoint = new Vector3(0f, 0f, 3.1f);
        time = 3.5f;
        delay = 0f;
        loopType = iTween.LoopType.pingPong;
        EaseType = iTween.EaseType.linear;
        GameObject EnglishMommy = GameObject.Find("4-english-mom");
        iTween.MoveTo(EnglishMommy, iTween.Hash("path", iTweenPath.GetPath("SinPathEnglish"), "time", time, "easetype", EaseType, "delay", delay, "looptype", loopType));
    }
    public void LoadLevel(int mamaNumber)
    {
        // mamaNumber is only logged, and build index 3 loads whatever the argument.
        Debug.Log("Mama Number" + mamaNumber);
        Application.LoadLevel(3);
    }
    void GoToMainMenu()
    {

        // Build index 1 is also what MoveToScene and SS use for home.
        Application.LoadLevel(1);
    }
}

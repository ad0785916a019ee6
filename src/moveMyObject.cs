/*
 * On each enable, slides this object linearly to world x over one second. After one second, about
 * when the move ends, it activates the optional indicator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class moveMyObject : MonoBehaviour
{
    public float x;
    public GameObject indicator;
    private void OnEnable()
    {
        iTween.MoveTo(gameObject, iTween.Hash("x", x, "time", 1f, "easetype", iTween.EaseType.linear));
        StartCoroutine("activeInd");
    }
    IEnumerator activeInd()
    {
        yield return new WaitForSeconds(1f);
        if (indicator != null)
            indicator.SetActive(true);

    }
    // Update is called once per frame
    void Update()
    {

    }
}

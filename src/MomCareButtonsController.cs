using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MomCareButtonsController : MonoBehaviour
{
    public GameObject thinkingBubble;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Shows the bubble after 5 s once something starts this coroutine.
    /// </summary>
    IEnumerator LoadThinkingBubble()
    {
        yield return new WaitForSeconds(5f);
        thinkingBubble.SetActive(true);
    }
}

/*
 * A click hides this sprite and shows gellSprites 0, 1 and 2 in turn, two seconds apart. The last
 * one stays on, so the array needs at least three entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnclickSpriteChanger : MonoBehaviour
{
    public GameObject[] gellSprites;

    void OnMouseDown()

    {
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        StartCoroutine(Delay());


    }

    IEnumerator Delay()

    {
        gellSprites[0].SetActive(true);
        yield return new WaitForSeconds(2);
        gellSprites[0].SetActive(false);
        gellSprites[1].SetActive(true);
        yield return new WaitForSeconds(2);
        gellSprites[1].SetActive(false);
        gellSprites[2].SetActive(true);

    }


}

/*
 * Saves the chosen mom index and a single-baby flag to PlayerPrefs. After a 0.8 second total
 * delay, it swaps the mom selection panel for the scene selection panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class MomSelection : MonoBehaviour
{
    public GameObject babySelection;
    public GameObject sceneSelection;
    public GameObject momSelection;
    /// <summary>
    /// The index is stored as given, and MomSelector reads it back minus one as an array index, so
    /// 1 picks momArray[0] and 0 would give -1.
    /// </summary>
    public void momSelected(int index)
    {
        indicatorController.isComingFromMiniGame = false;
        PlayerPrefs.SetInt("MomSelected", index);
        PlayerPrefs.SetString("baby", "single");

        StartCoroutine(MomSelectionCalled());
    }

    IEnumerator MomSelectionCalled()
    {
        yield return new WaitForSeconds(0.1f);
        if (PlayerPrefs.GetInt("MomSelected") == 1)
        {
        }
        else if (PlayerPrefs.GetInt("MomSelected") == 2)
        {
        }

        yield return new WaitForSeconds(0.7f);
        // The scene selection panel is shown before the mom panel is hidden, so no frame has
        // neither.
        sceneSelection.SetActive(true);
        momSelection.SetActive(false);
    }
}

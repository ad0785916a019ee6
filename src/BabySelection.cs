/*
 * Stores the chosen baby type in PlayerPrefs, then after short waits plays the matching voice clip
 * and swaps panels to show SelectionScene. BabySelected must run first, because the coroutine
 * reads the type back from PlayerPrefs rather than from msg.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BabySelection : MonoBehaviour
{
    public string msg;
    public GameObject SelectionScene;
    public GameObject BabyObject;
    public GameObject MomSelection;

    public void BabySelected()
    {
        // Only "single", "twin" and "triplet" get a sound; any other msg skips the sound but still
        // swaps the panels.
        PlayerPrefs.SetString("baby", msg);

        StartCoroutine(BabySelectionCoroutine());
    }
    private void Awake()
    {
        Time.timeScale=1f;
    }

    IEnumerator BabySelectionCoroutine()
    {

        yield return new WaitForSeconds(0.1f);

        if (PlayerPrefs.GetString("baby") == "single")
        {
            ProjectManager.PlaySound(SoundName.singleBaby, false, 0f);
        }
        else
        if (PlayerPrefs.GetString("baby") == "twin")
        {
            ProjectManager.PlaySound(SoundName.twinbabies, false, 0f);
        }
        else
        if (PlayerPrefs.GetString("baby") == "triplet")
        {
            ProjectManager.PlaySound(SoundName.tripleBabies, false, 0f);
        }

        yield return new WaitForSeconds(0.6f);

        SelectionScene.SetActive(true);
        BabyObject.SetActive(false);
        MomSelection.SetActive(false);
    }


}

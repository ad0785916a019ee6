/*
 * Drives a blood-pressure step and a blood-sample step, both run through methods called by name.
 * Each BP click shows frame 1, runs the needle Animator for 0.2 s and then shows frame 2. On the
 * fourth click the BP step disables frame 2's collider and hands off to NexTObjectToActivate.
 */
using UnityEngine;
using DG.Tweening;

public class ClickEvents_Telrara : MonoBehaviour
{

    /// <summary>
    /// Static, so every instance shares one click count, and it is reset to 0 only when it reaches
    /// 4.
    /// </summary>
    static int counter = 0;

    public GameObject niddle;

    public GameObject Bpframe1;
    public GameObject Bpframe2;


    public GameObject bloodsample;

    public GameObject bloodButon;
    public GameObject ind;


    void BpClicked()
    {
        counter++;

        ProjectManager.PlaySound(SoundName.B_P, false, 0);
        ProjectManager.LipsChanges(LipAnim.lip2, 0.5f);

        Bpframe1.SetActive(true);
        Bpframe2.SetActive(false);
        BpNiddleAnimationOn();
        Invoke("BpFrameOnOff", 0.2f);
    }

    void BpNiddleAnimationOn()
    {
        niddle.GetComponent<Animator>().enabled = true;
        Invoke("BpNiddleAnimationOff", 0.2f);
    }
    void BpNiddleAnimationOff()
    {
        niddle.GetComponent<Animator>().enabled = false;
        if (counter == 4)
        {
            counter = 0;
            Bpframe2.GetComponent<BoxCollider2D>().enabled = false;
            Invoke("CallNextItem", 0.5f);
        }
    }
    void BpFrameOnOff()
    {
        Bpframe1.SetActive(false);
        Bpframe2.SetActive(true);
    }

    void CallNextItem()

    {
        GetComponent<NexTObjectToActivate>().NextObjectActivateCall();
    }






    void BloodSampleOn()
    {
        bloodsample.SetActive(true);
        // Starts at index 1, so the first child keeps its sprite visible while the others are
        // hidden.
        for (int i = 1; i < bloodButon.transform.childCount; i++)
        {
            bloodButon.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        ind.SetActive(false);
        Invoke("BloodSampleOff", 5);
    }

    void BloodSampleOff()
    {
        GetComponent<NexTObjectToActivate>().NextObjectActivateCall();
        this.gameObject.SetActive(false);
    }


}

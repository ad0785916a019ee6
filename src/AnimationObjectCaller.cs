/*
 * Runs the steps of a baby care sequence. One step sets the baby's lips from msg and shows the
 * injection object, and another hides it. A third swaps the two chord sprites to FoldedBaby
 * frames, hides this object and ends the scene. A fourth switches on the iTweenMoveHelper movers.
 */
using UnityEngine; using System.Collections;
using System;
using Object = UnityEngine.Object;

public class AnimationObjectCaller : MonoBehaviour
{
    public GameObject injection;
    public GameObject chord1;
    public GameObject chord2;
    public GameObject sheetindicator;
    public Sprite[] FoldedBaby;
    public string msg;
    private void InjectionCaller()
    {
        // Any msg other than exactly "injection" takes the lip3 branch, including null or empty.
        if (msg == "injection")
        {
            ProjectManager.BabyLipsChanges(LipAnim1.lip2, 1.5f);
        }
        else
        {
            ProjectManager.BabyLipsChanges(LipAnim1.lip3, 1.5f);
        }
        injection.SetActive(true);
    }
    void MedicineOff()
    {
        injection.SetActive(false);
    }
    void SheetClose()
    {
       injection.SetActive(true);
        // FoldedBaby needs at least two sprites: index 0 goes to chord1 and index 1 goes to
        // chord2.
        chord1.GetComponent<SpriteRenderer>().sprite = FoldedBaby[0];
        chord2.GetComponent<SpriteRenderer>().sprite = FoldedBaby[1];
        gameObject.GetComponent<Renderer>().enabled = false;
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
        sheetindicator.SetActive(false);
        // Needs a SceneEnded_Telrara on the same object, since it ends the scene once the sheet
        // closes.
        GetComponent<SceneEnded_Telrara>().SceneEnd();
    }

    void ItweenOfChords()
    {
        // Each of the three objects must carry an iTweenMoveHelper, or GetComponent returns null
        // and the assignment throws.
        injection.GetComponent<iTweenMoveHelper>().enabled = true;
        chord1.GetComponent<iTweenMoveHelper>().enabled = true;
        chord2.GetComponent<iTweenMoveHelper>().enabled = true;

    }
}

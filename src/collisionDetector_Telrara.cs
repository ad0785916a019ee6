/*
 * Handles a dragged item entering this 2D trigger. It plays sounds and sets the mom and baby lip
 * expressions according to msg. It then hides itself and, unless shower is set, the entering
 * object, before revealing the next object.
 */
using UnityEngine;
using UnityEngine.Events;


public class collisionDetector_Telrara : MonoBehaviour
{

    public GameObject ObjectToBeActivate;

    public GameObject SugarIndiactor;
    public bool shower = false;
    public string msg;



    void OnTriggerEnter2D(Collider2D other)
    {

        ProjectManager.PlaySound(SoundName.dragdrop, false, 0);

        if (msg == "ouch")
        {
            ProjectManager.PlaySound(SoundName.ouchithurt, false, 0);
            ProjectManager.LipsChanges(LipAnim.lip2, 2);
        }
        else
        {
            ProjectManager.LipsChanges(LipAnim.lip1, 2);
        }


        // The injection check below sets the baby's lips again for all msg values, so "babyouch"
        // is checked there too to keep its lip2.
        if (msg == "babyouch")
        {
            ProjectManager.BabyLipsChanges(LipAnim1.lip2, 1.5f);
        }
        else
        {
            ProjectManager.BabyLipsChanges(LipAnim1.lip1, 1.5f);
        }


        // For "injection" this asks for lip2 even though the check above asked for lip1. Any value
        // other than the two listed here asks for lip3.
        if (msg == "injection" || msg == "babyouch")
        {
            ProjectManager.BabyLipsChanges(LipAnim1.lip2, 1.5f);
        }
        else
        {
            ProjectManager.BabyLipsChanges(LipAnim1.lip3, 1.5f);
        }

        if (shower == false)
        {
            other.gameObject.SetActive(false);
        }
        // Disabling its own GameObject stops further trigger events, so the detector reacts only
        // once until it is enabled again.
        this.gameObject.SetActive(false);

        if (ObjectToBeActivate != null)
        {
            ObjectToBeActivate.SetActive(true);
        }

        if (SugarIndiactor != null)
        {
            SugarIndiactor.GetComponent<SpriteRenderer>().enabled = false;
        }




    }




}

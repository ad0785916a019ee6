/*
 * Advances to the next step. If nextObjectCallOnCollider is set, invokeTime seconds after Start it
 * plays the task-completion particles at (-2.5, 0). It then turns off CurrentObjectOff and turns
 * on NextObject, NextIndicator and NextCollider, skipping any that are null.
 */
using UnityEngine;

public class NexTObjectToActivate_ha : MonoBehaviour
{

    public GameObject NextObject;
    public GameObject NextIndicator;
    public GameObject NextCollider;
    public GameObject CurrentObjectOff;
    public bool nextObjectCallOnCollider;
    public float invokeTime;

    void Start()
    {
        if(nextObjectCallOnCollider)
        {
            // Start runs once, so each instance advances the step at most once.
            Invoke("NextObjectActivateCall",invokeTime);
        }
    }
    void NextObjectActivateCall()

    {

        ProjectManager.play_at_pos(Particle_name.Task_Complition, new Vector2(-2.5f, 0));
        if (CurrentObjectOff != null)
        {
            CurrentObjectOff.SetActive(false);

        }

        if (NextObject != null)
        {
            NextObject.SetActive(true);


        }
        if (NextIndicator != null)
        {
            NextIndicator.SetActive(true);
        }

        if (NextCollider != null)
        {
            NextCollider.SetActive(true);
        }

    }
    public void Activate()
    {
    }
}

/*
 * Completes a task step by playing a particle effect and a sound, stopping this object's own sound
 * if it has a PlaySoundofObject, and then hiding CurrentObjectOff. It also shows whichever of the
 * next object, indicator and collider are assigned. With nextobjectcallonstart set, it does this
 * by itself 1.5 s after Start.
 */
using UnityEngine;
using DG.Tweening;

public class NexTObjectToActivate : MonoBehaviour
{
    public GameObject NextObject;

    public GameObject NextIndicator;
    public GameObject NextCollider;
    public GameObject CurrentObjectOff;

    public bool nextobjectcallonstart;
    public string msg;

    // Start is called before the first frame update
    void Start()
    {
        if (nextobjectcallonstart)
        {
            Invoke("NextObjectActivateCall", 1.5f);
        }
    }

    public void NextObjectActivateCall()
    {

        ProjectManager.play_at_pos(Particle_name.Task_Complition, new Vector2(-3, 0));

        if (GetComponent<PlaySoundofObject>() != null)
        {
            GetComponent<PlaySoundofObject>().StopSound();
        }

        ProjectManager.PlaySound(SoundName.sprinkle, false, 0);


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
}

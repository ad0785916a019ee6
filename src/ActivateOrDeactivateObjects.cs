/*
 * Shows a step's follow-up objects when enabled, then after a delay plays the task-completion
 * particles and hands over to the next packet. OnEnable switches on every object in
 * itemsToBeActivated and starts WaitAndExecute. After delaytimeForCoroutine plus 0.3 s, the
 * coroutine sets the static itemDeactivate flag and activates nextPacket. From then on Update
 * switches off itemsToBeDeactivated every frame.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class ActivateOrDeactivateObjects : MonoBehaviour
{
    #region variables declaration

    public GameObject nextPacket;
   
    public GameObject[] itemsToBeActivated;
    public GameObject[] itemsToBeDeactivated;
    /// <summary>
    /// Both flags are static, so every instance of this script shares them.
    /// </summary>
    public static bool itemActivate;
    public static bool itemDeactivate;
    public float delaytimeForCoroutine;

    #endregion

    #region Monobehaviour callbacks


    // Use this for initialization
    void Start()
    {
        
    }

    void OnEnable()
    {
       
        // Cleared before the coroutine starts so Update leaves itemsToBeDeactivated alone until
        // the delay has passed; being static, this also resets it for other instances.
        itemDeactivate = false;
        itemActivate = true;

        if (itemActivate)
        {
            for (int i = 0; i < itemsToBeActivated.Length; i++)
            {
                itemsToBeActivated[i].SetActive(true);
            }
        }
       
       

        StartCoroutine(WaitAndExecute());

    }

    // Update is called once per frame
    void Update()
    {
        #region for Deactivating objects

        // Runs every frame while the flag is set, so any listed object turned back on elsewhere is
        // switched off again on the next frame.
        if (itemDeactivate)
        {
            for (int i = 0; i < itemsToBeDeactivated.Length; i++)
            {
                itemsToBeDeactivated[i].SetActive(false);
            }

        }

        #endregion for Deactivating objects

    }

    #endregion

    IEnumerator WaitAndExecute()
    {
        
        yield return new WaitForSeconds(delaytimeForCoroutine);

        // paricles effects for congratulation
        ProjectManager.playparticles(Particle_name.Task_Complition);

        // Fixed gap between the particles starting and the objects switching.
        yield return new WaitForSeconds(0.3f);
        itemDeactivate = true;

        nextPacket.SetActive(true);
        
    }

}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// This script activate next packet screen and deactivate current one(when any tasks being completed)

public class ActivateNextPacket : MonoBehaviour
{
    public GameObject nextPacket;
    public GameObject CurrentPacket;

    public float delayforCoroutine;
   

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    // Activate task complition function after some delay

    void OnEnable()
    {


        // OnEnable runs every time this object is activated, so the particles and the packet
        // switch replay on each activation, not only the first.
        StartCoroutine(waitandStart());

    }


    // plays the task complition particles, then after some delay activates the next packet and deactivates this one


    IEnumerator waitandStart()
    {
       

        ProjectManager.playparticles(Particle_name.Task_Complition);


        
        yield return new WaitForSeconds(delayforCoroutine);

        nextPacket.SetActive(true); // activate next packet screen after complition of task

        // Done last: if CurrentPacket contains this object, deactivating it stops this coroutine,
        // so anything placed after this line would not run.
        CurrentPacket.SetActive(false); // deactivate it's own packet

        
    }
}

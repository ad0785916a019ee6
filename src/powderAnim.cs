/*
 * Plays a powder animation and keeps the BackButton's tk2dButton disabled while this object is
 * enabled. endingAnim shows powderMain again and disables this object. It then moves the first
 * child back to where Child was in Awake and reopens clicks through mainWorking.isClickAvailble.
 */
using UnityEngine;

public class powderAnim : MonoBehaviour
{
    public GameObject powderMain;
    public GameObject Child;
    public GameObject particles;
    public GameObject SceneUnlock;
    Vector3 initialPosition;
    void Awake()
    {
        // Captured once in Awake, so later enables restore to this same world position.
        initialPosition = Child.transform.position;
    }
    void OnEnable()
    {
        GameObject.Find("BackButton").GetComponent<tk2dButton>().enabled = false;
    }
    void OnDisable()
    {
        GameObject.Find("BackButton").GetComponent<tk2dButton>().enabled = true;
    }
    // Update is called once per frame
    void Update()
    {

    }
    void endingAnim()
    {
        powderMain.GetComponent<SpriteRenderer>().enabled = true;
        // Disabling here calls OnDisable at once, so the BackButton is re-enabled before the
        // remaining lines run.
        this.gameObject.SetActive(false);
        gameObject.transform.GetChild(0).gameObject.transform.position = initialPosition;
        mainWorking.isClickAvailble = true;
    }
    void activeateParticles()
    {
        particles.SetActive(true);
    }
    void deactivateParticles()
    {
        particles.SetActive(false);
    }
}

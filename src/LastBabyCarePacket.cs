using UnityEngine;

public class LastBabyCarePacket : MonoBehaviour
{
    public GameObject taddyBearObj;
    public GameObject Plan;
    public GameObject taddyBearIndicator;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Shows the plan and disables the bear's 3D collider so it can't be used again until
    /// TurnOnTaddyBear.
    /// </summary>
    public void TaddyBear()
    {
        Plan.SetActive(true);
        taddyBearObj.GetComponent<BoxCollider>().enabled = false;
        taddyBearIndicator.SetActive(false);
    }
    public void TurnOnTaddyBear()
    {
        taddyBearObj.GetComponent<BoxCollider>().enabled = true;
        taddyBearIndicator.SetActive(true);

    }
}

using UnityEngine;

public class LastMedicine : MonoBehaviour
{
    public GameObject currentMedicine;
    public GameObject currentIndicator;
    public GameObject currentCollider;
    public GameObject currentItemToBeActivated;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Any 2D collision sets off this step, whatever the other object is.
    /// </summary>
    void OnCollisionEnter2D(Collision2D other)
    {
        Debug.Log("Collision is Detected");
        currentMedicine.SetActive(false);
        currentIndicator.SetActive(false);
        currentCollider.SetActive(false);
        currentItemToBeActivated.SetActive(true);



    }
}

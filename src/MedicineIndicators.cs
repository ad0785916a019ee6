using UnityEngine;

public class MedicineIndicators : MonoBehaviour
{
    public GameObject indicators;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Bound to a UI event to hide the indicator group.
    /// </summary>
    public void MedIndicators()
    {
        indicators.SetActive(false);
    }

}

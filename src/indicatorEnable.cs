/*
 * Shows ind 1.2 seconds after each time this object is enabled.
 */
using UnityEngine;

public class indicatorEnable : MonoBehaviour
{
    public GameObject ind;
    private void OnEnable()
    {
        Invoke("indicatorOn", 1.2f);
    }
    private void indicatorOn()
    {
        ind.SetActive(true);
    }

}

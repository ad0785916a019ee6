using UnityEngine;

public class milkShaker : MonoBehaviour
{
    public GameObject ObjToOn;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Reacts to any trigger: shows the next object, then turns itself off so it fires once per
    /// activation.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (ObjToOn)
        {
            ObjToOn.SetActive(true);
        }
        gameObject.SetActive(false);
    }
}

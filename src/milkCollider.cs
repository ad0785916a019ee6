using UnityEngine;

public class milkCollider : MonoBehaviour
{
    /// <summary>
    /// Holds a reference only; this class defines no behaviour.
    /// </summary>
    public GameObject milkPack;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}

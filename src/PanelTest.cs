using UnityEngine;
using UnityEngine.UI;

public class PanelTest : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so other scripts reading it during Awake still see null.
    /// </summary>
    public static PanelTest instance;
    public bool isChildActive;
    // Use this for initialization
    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {

    }
}

using UnityEngine;

public class MomSelector : MonoBehaviour
{
    public GameObject[] momArray;
    void Awake()
    {
        //selecting mom
        var momSelected = PlayerPrefs.GetInt("MomSelected") - 1;
        Debug.Log(momSelected);
        momArray[momSelected].SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
    }
}

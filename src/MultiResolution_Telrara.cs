using UnityEngine;

public class MultiResolution_Telrara : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

        // 0.5625 is 9/16, locking the camera to portrait 9:16 whatever the screen.
        Camera.main.aspect = 0.5625f;
    }

    // Update is called once per frame
    void Update()
    {

    }
}

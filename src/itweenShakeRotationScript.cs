using UnityEngine;

public class itweenShakeRotationScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Shakes by up to 5 degrees per axis in a linear 5-second cycle that loops for as long as
        // the object lives.
        iTween.ShakeRotation(this.gameObject,
            iTween.Hash(
                "amount", new Vector3(5, 5, 5),
                "time", 5f,
                "easetype", iTween.EaseType.linear,
                "looptype", "loop"
                ));
    }

    // Update is called once per frame
    void Update()
    {

    }
}

/*
 * Moves the ambulance in the direction named by msg while a touch that began on this object's
 * BoxCollider2D is held, at speed units per second scaled by frame time.
 */
using UnityEngine;

public class JoyStickMoves : MonoBehaviour
{
    public GameObject ambulance;
    public float speed = 5f;
    public string msg;
    /// <summary>
    /// Set by a touch that begins on this collider; the movement calls in Update run only while
    /// check is true.
    /// </summary>
    private bool check = false;

    public void right()
    {
        ambulance.transform.position += Vector3.right * speed * Time.deltaTime;
    }

    public void left()
    {
        ambulance.transform.position += Vector3.left * speed * Time.deltaTime;
    }

    public void up()
    {
        ambulance.transform.position += Vector3.up * speed * Time.deltaTime;
    }

    public void down()
    {
        ambulance.transform.position += Vector3.down * speed * Time.deltaTime;
    }
    public void Update()
    {

        // Only a touch in its Began phase can start movement, and only if it hits this collider,
        // so touches that start elsewhere never move the ambulance.
        if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
        {
            if (Utility.isClicked_2D(gameObject.GetComponent<BoxCollider2D>()))
            {
                check = true;
            }
        }

        if (check)
        {
            // msg must match one of these strings exactly; any other value leaves the ambulance
            // still. Example: speed 5 at 60 fps moves about 0.083 units per frame.
            if (msg == "right")
            {
                right();
            }
            if (msg == "left")
            {
                left();
            }
            if (msg == "up")
            {
                up();
            }
            if (msg == "down")
            {
                down();
            }
        }

        // Ending the touch clears check, so movement stops until a new touch begins on this
        // collider.
        if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && check)
        {
            check = false;
        }
    }
}

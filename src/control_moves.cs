/*
 * Moves a target object for as long as this on-screen button is held. A touch that begins inside
 * the BoxCollider2D sets check. While check is true, each frame moves the object in the msg
 * direction, and it stops once getTouched_Phase2D(0) reports Ended.
 */
using UnityEngine;
using UnityEngine.UI;

public class control_moves : MonoBehaviour
{
    public GameObject moving_obj;
    public string msg;
    bool check;
    public float speed = 5.0f;

    void right()
    {
        // Scaling by Time.deltaTime keeps speed in units per second, so at speed 5 and 60 fps each
        // frame moves about 0.083 units.
        moving_obj.transform.position += Vector3.right * speed * Time.deltaTime;
    }

    void left()
    {

        moving_obj.transform.position += Vector3.left * speed * Time.deltaTime;
    }

    void up()
    {

        moving_obj.transform.position += Vector3.up * speed * Time.deltaTime;
    }

    void down()
    {
        moving_obj.transform.position += Vector3.down * speed * Time.deltaTime;
    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && Utility.isClicked_2D(this.GetComponent<BoxCollider2D>()))
        {

            ProjectManager.PlaySound(SoundName.buttonpress, false, 0);

            check = true;

        }
        if (check == true)
        {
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
        if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)

        {
            if (check == true)
            {

                check = false;
            }
        }
    }
}

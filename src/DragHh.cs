/*
 * Touch-drags the object. A touch beginning on its BoxCollider2D plays a sound, hides the optional
 * indicator, shows the held sprite and stores the start position. The object follows the pointer
 * until the touch ends, then returns there with the resting sprite.
 */
using UnityEngine;

public class DragHh : MonoBehaviour
{
    Vector3 initialPosition;
    Vector2 offset;
    public float moveAway;
    bool check = false;
    public GameObject indicator;
    public Sprite[] spriteToChange;
    void Update()

    {

        if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)

        {

            if (Utility.isClicked_2D(GetComponent<BoxCollider2D>()))
            {
                ProjectManager.PlaySound(SoundName.buttonpress);
                // Worked example: object at y 0, touch at y -1 and moveAway 0.5 give offset.y 1.5.
                // The object first sits at y 0.5, which is moveAway above its old place.
                offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y + moveAway - Utility.getPositionVector2().y);
                check = true;
                initialPosition = transform.position;
                if (indicator != null)
                {
                    indicator.SetActive(false);


                }
                if (spriteToChange.Length != 0)
                {
                    GetComponent<SpriteRenderer>().sprite = spriteToChange[1];
                }
            }


        }
        if (check == true)
        {
            transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);

        }
        // The check test means a touch that ends elsewhere leaves an object that was never grabbed
        // where it is.
        if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && check == true)
        {
            check = false;
            transform.position = initialPosition;

            if (spriteToChange.Length != 0)
            {
                GetComponent<SpriteRenderer>().sprite = spriteToChange[0];
            }
        }
    }
}

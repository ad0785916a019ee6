/*
 * Lets a touch drag the object. A touch that begins on its BoxCollider2D plays a sound, stores the
 * start position and a grab offset, and hides the optional indicator. The object then follows the
 * pointer each frame and snaps back to the start position when the touch ends. A two-sprite array
 * swaps between a held sprite and a resting sprite. Mouse down and mouse up start and stop a
 * particle system.
 */
using UnityEngine;

public class Drag : MonoBehaviour
{
    Vector3 initialPosition;
    Vector2 offset;
    public float moveAway;
    bool check = false;
    public bool momCarePack;
    public GameObject particles;
    public GameObject indicator;
    public Sprite[] spriteToChange;
    void OnEnable()
    {
        if (momCarePack == true)
        {
            // Each time it is enabled with momCarePack set, the object returns to local (0, 0, -1)
            // and any unfinished drag is cleared.
            transform.localPosition = new Vector3(0, 0, -1);
            check = false;
        }
    }
    void Update()
    {
        if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
        {

            if (Utility.isClicked_2D(GetComponent<BoxCollider2D>()))
            {
                ProjectManager.PlaySound(SoundName.buttonpress);
                // The offset keeps the grab point fixed relative to the object, and moveAway lifts
                // it. With moveAway 1, the object sits one unit above the finger.
                offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y + moveAway - Utility.getPositionVector2().y);
                check = true;
                initialPosition = transform.position;
                if (indicator != null)
                {
                    indicator.SetActive(false);

                }
                // A non-empty array needs at least two sprites: index 1 is shown while held, index
                // 0 after release.
                if (spriteToChange.Length != 0)
                {
                    GetComponent<SpriteRenderer>().sprite = spriteToChange[1];
                }
            }
        }
        if (check == true)
        {
            // z is kept unchanged so the object's depth does not change while dragging.
            transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);

        }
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
    void OnMouseDown()
    {
        particles.GetComponent<ParticleSystem>().Play();
    }
    void OnMouseUp()
    {
        particles.GetComponent<ParticleSystem>().Stop();
    }
}

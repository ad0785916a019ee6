/*
 * Lets the player drag this object while the game is not paused (Time.timeScale not 0). On press
 * it plays a sound, records a grab offset and shows the optional hint and effect objects. It
 * follows the pointer during the drag, and on release it snaps back to the position recorded in
 * Start and hides them again. The particles system plays on press and stops on release, whether
 * paused or not.
 */
using UnityEngine;

public class Drag_object : MonoBehaviour
{
    public GameObject HintObject;
    public GameObject Partical;
    private Vector2 offset;
    public float moveAway = 1.5f;


    float distance = 10;
    Vector3 initialPos = new Vector3(0, 0, 0);
    float x, y, z;
    public GameObject particles;
    void Start()
    {
        initialPos = this.gameObject.transform.position;
    }
    void OnMouseDrag()
    {
        if (Time.timeScale != 0)
        {
            Vector3 v3 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
            Vector3 pos = Camera.main.ScreenToWorldPoint(v3);
            this.transform.position = new Vector2(pos.x + offset.x, pos.y + offset.y);
        }
    }
    void OnMouseUp()
    {
        if (Time.timeScale != 0)
        {
            // Every release returns the object to its Start position.
            this.transform.position = initialPos;
            if (HintObject != null)
                HintObject.SetActive(false);

            if (Partical != null)
                Partical.SetActive(false);
        }
        // Sits outside the pause check, so the particles stop even when released during a pause.
        // The particles field must be assigned.
        particles.GetComponent<ParticleSystem>().Stop();
    }
    void OnMouseDown()
    {
        if (Time.timeScale != 0)
        {
            ProjectManager.PlaySound(SoundName.buttonpress, false, 0);
            // The y part adds moveAway, so the dragged object rides moveAway units (1.5 by
            // default) above where the plain grab offset would keep it.
            offset = new Vector2((this.gameObject.transform.position.x - Utility.getPositionVector2().x), (this.gameObject.transform.position.y + moveAway) - Utility.getPositionVector2().y);
            if (HintObject != null)
                HintObject.SetActive(true);
            if (Partical != null)
                Partical.SetActive(true);
        }
        particles.GetComponent<ParticleSystem>().Play();
    }
  
}

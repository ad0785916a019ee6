/*
 * Drives a one-way cutting stroke. A 2D collision on this object arms dragging and swaps the
 * cutter icon for the cutter sprite. Each drag frame then moves it left only, down to x = -2.82.
 * At that point the current packet is replaced by the next one and a completion particle plays.
 * Pressing shows first_layer_Packet, and releasing stops the cut sound.
 */
using UnityEngine;

public class Drag_Cutter_f : MonoBehaviour {
    public GameObject Cutter_icon, Cutter, indication, indication1;
    public GameObject Current_Packet, Next_Packet;
    public GameObject Marker_line_Packet,first_layer_Packet,blood_layer_Packet;
    private Vector2 offset;

    public float moveAway = 1.5f;

    /// <summary>
    /// Depth passed as z to ScreenToWorldPoint, setting how far in front of the camera the pointer
    /// is projected.
    /// </summary>
    float distance = 10;
    Vector3 initialPos = new Vector3(0, 0, 0);
    bool startDrag;
    float x, y, z;
    void Start()
    {
        startDrag = false;
        initialPos = this.gameObject.transform.position;
    }
    void OnMouseDrag()
    {
        if (startDrag)
        {
            Vector3 v3 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
            // Requested on every drag frame while armed. OnMouseUp stops it.
            ProjectManager.PlaySound(SoundName.skin_cut, false, 0);
            Vector3 pos = Camera.main.ScreenToWorldPoint(v3);
            // The upper clamp bound is the current x, so the cutter can only move left or stay,
            // and y never changes. Example: at x = 0, a target of 1 leaves it at 0, and a target
            // of -3.5 pins it to -2.82.
            this.transform.position = new Vector2(Mathf.Clamp(pos.x + offset.x, -2.82f, this.transform.position.x), this.transform.position.y);
            // Fires only once the clamp has pinned x to its lower bound.
            if (this.transform.position.x == -2.82f)
            {
                Cutter.GetComponent<SpriteRenderer>().enabled = false;
                Marker_line_Packet.SetActive(false);
                Current_Packet.SetActive(false);
                Next_Packet.SetActive(true);
                ProjectManager.play_at_pos(Particle_name.Task_Complition, new Vector2(-2.5f, 0));
            }
        }
    }
    void OnMouseDown()
    {
        // Only offset.x is used while dragging here. The y part, including moveAway, has no effect
        // on this cutter.
        offset = new Vector2((this.gameObject.transform.position.x - Utility.getPositionVector2().x), (this.gameObject.transform.position.y + moveAway) - Utility.getPositionVector2().y);
        first_layer_Packet.SetActive(true);
    }
    void OnMouseUp()
    {
        ProjectManager.StopSound(SoundName.skin_cut);
    }
   
    /// <summary>
    /// Any collision arms dragging; the other collider is not checked.
    /// </summary>
    void OnCollisionEnter2D(Collision2D col)
    {
        startDrag = true;
        ProjectManager.PlaySound(SoundName.dragdrop, false,0);
        Cutter_icon.GetComponent<SpriteRenderer>().enabled = false;
        Cutter.GetComponent<SpriteRenderer>().enabled = true;
        // Hints are swapped only when both indication objects are assigned.
        if (indication && indication1 != null)
        {
            indication1.SetActive(false);
            indication.SetActive(true);
        }
    }
}

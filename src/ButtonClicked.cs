using UnityEngine;

public class ButtonClicked : MonoBehaviour
{

    public GameObject TragetObject;
    public string SendMessageToTraget;

    // Start is called before the first frame update
    void Start()
    {
        // main menu camera set
        Camera.main.transform.position = new Vector3(0, 0, -10);


        // Set on every Start of this button, not only when it is clicked.
        LoadMainMenuAfterTime.purchasingAtMainMenu = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && Utility.isClicked_2D(this.GetComponent<BoxCollider2D>()))
        {

            ProjectManager.PlaySound(SoundName.buttonpress, false, 0);

            if (TragetObject != null)
            {
                // SendMessage calls the named method on the target; the sound plays even when no
                // target is set.
                TragetObject.SendMessage(SendMessageToTraget);


            }

        }
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;

public class minigameFinalPosition : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Any trigger entry ends the mini game; the flag is set first so the Sleeping scene shows its
    /// post-game state when enabled.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        indicatorController.isComingFromMiniGame = true;
        SceneManager.LoadScene("Sleeping");
    }
}

using UnityEngine;
public class PlaySoundofObject : MonoBehaviour
{

    /// <summary>
    /// Hides Component.name on purpose; it holds the sound to play, not the object's name.
    /// </summary>
    public SoundName name;
    public bool PlaySoundOnStart;
    // Use this for initialization
    void Start()
    {
        if (PlaySoundOnStart)
        {
            SoundOfObject();
        }
    }
    void SoundOfObject()
    {
        // Plays once, not looping, with no delay.
        ProjectManager.PlaySound(name, false, 0f);
    }
    public void StopSound()
    {
        ProjectManager.StopSound(name);
    }
    // Update is called once per frame
    void Update()
    {

    }
}

/*
 * Runs a timed birth sequence each time this object's BoxCollider2D is tapped. Update reads the
 * PlayerPrefs "baby" string to pick a branch and enables the boy and girl sprites and animators.
 * It then chains Invoke calls (boyIsComingOut, then GirlComingOut, then Next_packet), spaced 1.5
 * to 2.5 seconds apart. Next_packet ends the step by swapping currentPacket for nextPacket and
 * showing stitches_layer.
 */
using UnityEngine;

/// <summary>
/// Each tap on this object's collider delivers one baby. TelraraScene stops further taps once the set
/// stored under "baby" has been delivered.
/// </summary>
public class Baby_Script_f : MonoBehaviour
{
    public GameObject nextPacket, currentPacket, boy, girl,boy2, stitches_layer;
    /// <summary>
    /// Static, so every instance shares it. It is rewritten on each accepted tap before it is read.
    /// </summary>
    private static int number;
    /// <summary>
    /// Counts accepted taps. The triplet branch compares it with 3 and the twin branch with 2 to
    /// stop input.
    /// </summary>
    int i;
    public bool TelraraScene;
    void Start()
{
        i = 0;
        boy.SetActive(true);
    }

  
    void Update()
    {
        if (Utility.isClicked_2D(GetComponent<BoxCollider2D>()) && !TelraraScene)
        {
          
            // The integer Range excludes its upper bound, giving 0 to 9. The five even values
            // choose a boy, but the value is only read when "baby" is neither "triplet" nor
            // "twin".
            number = Random.Range(0, 10);
            i++;
            Debug.Log("click"+i);
            if (PlayerPrefs.GetString("baby") == "triplet")
            {
                ProjectManager.PlaySound(SoundName.baby_crying, false, 0);
                ProjectManager.PlaySound(SoundName.triplet, false, 0);
                boy.GetComponent<SpriteRenderer>().enabled = true;
                boy.GetComponent<Animator>().enabled = true;
                // Triplet chain: boy at once, boy2 at 1.5 s, girl at 3 s, next packet at 5.5 s
                // after the tap. Every tap before the third schedules its own full chain.
                Invoke("boyIsComingOut", 1.5f);
                     if(i==3)
                {
                    TelraraScene = true;
                }
            }

            else if (PlayerPrefs.GetString("baby") == "twin")
            {
                ProjectManager.PlaySound(SoundName.baby_crying, false, 0);
                ProjectManager.PlaySound(SoundName.its_twin, false, 0);
                boy.GetComponent<SpriteRenderer>().enabled = true;
                boy.GetComponent<Animator>().enabled = true;
                // Twins skip the boy2 step: the girl replaces the boy at 1.5 s and the next packet
                // follows at 4 s.
                Invoke("GirlComingOut", 1.5f);
                if (i == 2)
                {
                    TelraraScene = true;
                }
                    
            }

            else if (number % 2 == 0)
            {
                ProjectManager.PlaySound(SoundName.baby_crying, false, 0);
                ProjectManager.PlaySound(SoundName.its_a_boy, false, 0);
                boy.GetComponent<Animator>().enabled = true;
                boy.GetComponent<SpriteRenderer>().enabled = true;
                Invoke("Next_packet", 2.5f);
                TelraraScene = true;
                
            }
            else {
                ProjectManager.PlaySound(SoundName.baby_crying, false, 0);
                ProjectManager.PlaySound(SoundName.its_a_girl, false, 0);
                girl.GetComponent<SpriteRenderer>().enabled = true;
                girl.GetComponent<Animator>().enabled = true;
                // Turns the boy's sprite off so only the girl shows.
                boy.GetComponent<SpriteRenderer>().enabled = false;
                TelraraScene = true;
                Invoke("Next_packet", 2.5f);
            }
        }
            
    }
    /// <summary>
    /// Hides both boys before showing the girl, so the same method serves the twin chain (where
    /// boy2 was never shown) and the triplet chain.
    /// </summary>
    void GirlComingOut()
    {
        boy2.GetComponent<SpriteRenderer>().enabled = false;
        boy2.GetComponent<Animator>().enabled = false;
        boy.GetComponent<SpriteRenderer>().enabled = false;
        boy.GetComponent<Animator>().enabled = false;
        girl.GetComponent<Animator>().enabled = true;
        girl.GetComponent<SpriteRenderer>().enabled = true;
        boy.GetComponent<SpriteRenderer>().enabled = false;
        Invoke("Next_packet", 2.5f);
    }
   void Next_packet()
    {
        nextPacket.SetActive(true);
        currentPacket.SetActive(false);
        stitches_layer.SetActive(true);
        // Stops the crying sound that each delivery started.
        ProjectManager.StopSound(SoundName.baby_crying);
    }
    void boyIsComingOut()
    {
        boy.GetComponent<SpriteRenderer>().enabled = false;
        boy.GetComponent<Animator>().enabled = false;
        ProjectManager.PlaySound(SoundName.baby_crying, false, 0);
        ProjectManager.PlaySound(SoundName.its_a_boy, false, 0);
        boy2.GetComponent<SpriteRenderer>().enabled = true;
        boy2.GetComponent<Animator>().enabled = true;
        Invoke("GirlComingOut", 1.5f);
    }

}

/*
 * Blinks this object's SpriteRenderer, or its Image when there is no SpriteRenderer. The blinking
 * runs either as a loop started in OnEnable or once per click. With onOffRandomly set, the off
 * time is picked once per enable between minRange and maxRange.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SpriteOnOff : MonoBehaviour
{
    public bool onOffRandomly;
    public bool OnOffOnClick;
    [Range(0f, 5f)]
    public float onOffAfterTime = 1f;

    public float minRange = .2f;
    public float maxRange = .8f;

    void OnEnable()
    {
        if (onOffRandomly)
        {
            // This overwrites the inspector value, so the Range(0, 5) slider limit does not
            // constrain it.
            onOffAfterTime = Random.Range(minRange, maxRange);
        }
        if (!OnOffOnClick)
        {
            StartCoroutine(ChangeSprite());
        }
    }
    /// <summary>
    /// Hiding waits onOffAfterTime plus 0.3 s, and showing waits only 0.3 s. Example: with 1
    /// second, the object stays off 1.3 s and on 0.3 s. The loop runs until the object is disabled.
    /// </summary>
    public IEnumerator ChangeSprite()
    {
        while (true)
        {
            if (gameObject.GetComponent<SpriteRenderer>() != null)
            {
                if (!gameObject.GetComponent<SpriteRenderer>().enabled)
                { gameObject.GetComponent<SpriteRenderer>().enabled = true; }
                else
                {
                    gameObject.GetComponent<SpriteRenderer>().enabled = false;
                    yield return new WaitForSeconds(onOffAfterTime);
                }
            }
            else
            {
                // Without a SpriteRenderer an Image must be present, or GetComponent returns null
                // and this throws.
                if (!gameObject.GetComponent<Image>().enabled)
                { gameObject.GetComponent<Image>().enabled = true; }
                else
                {
                    gameObject.GetComponent<Image>().enabled = false;
                    yield return new WaitForSeconds(onOffAfterTime);
                }
            }
            yield return new WaitForSeconds(.3f);
        }
    }
    public void OnClickSpriteOnOff()
    {
        ProjectManager.PlaySound(SoundName.flashlightSwitch, false, 0f); 
        // The click path only toggles a SpriteRenderer, so on an Image-only object a click just
        // plays the sound.
        if (gameObject.GetComponent<SpriteRenderer>() != null)
        {
            if (!gameObject.GetComponent<SpriteRenderer>().enabled)
            { gameObject.GetComponent<SpriteRenderer>().enabled = true; }
            else
            {
                gameObject.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
    }
}

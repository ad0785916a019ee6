/*
 * Stores the chosen character index globally, plays the ending celebration effect, and loads the
 * FirstAid scene three seconds later.
 */
using UnityEngine;
using System.Collections;

public class CharacterSelection : MonoBehaviour
{

    void Start()
    {
    }

    public void Selected(int Index)
    {
        Debug.Log(Index);

        ProjectManager.characterIndex = Index;

        StartCoroutine(WaitAndLoadScenePlayCompletionParticle(3f, "FirstAid"));


    }

    /// <summary>
    /// The effect starts before the wait so it plays during the delay; the string overload of
    /// LoadScene also updates the scene locks.
    /// </summary>
    IEnumerator WaitAndLoadScenePlayCompletionParticle(float waitTime, string nameOfScene)
    {
        ProjectManager.playparticles(Particle_name.Ending_celebrations);

        yield return new WaitForSeconds(waitTime);
        SceneLoader.LoadScene(nameOfScene);



    }

    /// <summary>
    /// Destroys the Animator component itself, so re-enabling cannot resume the animation.
    /// </summary>
    public void StopAnim()
    {
        Destroy(gameObject.GetComponent<Animator>());
    }
}

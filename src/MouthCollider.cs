/*
 * Handles food reaching the mouth trigger. On entry it changes the lips at once; timers then play
 * the eating sounds and particles, reset and hide the food items, hide their parent, slide the
 * plate away and finally show the thinking bubble.
 */
using UnityEngine;

public class MouthCollider : MonoBehaviour {
	public GameObject thinkingbubble;
	public GameObject[] fruitsPack;
	public GameObject[] fruitspackChildArray;
	public GameObject fruitsPackParent;
	public GameObject fruitPlate;
    // Use this for initialization
    void Start()
    {

    }
    private void OnEnable()
    {
        // Both static fields are set to zero each time this object is enabled.
        ShakeScene.counter = 0;
        FruitsChanger.ShakeSceneTime = 0;
    }

    void OnTriggerEnter2D(Collider2D other) {
		print (other.gameObject.name);
		Debug.Log ("Trigger is Entered");
		ProjectManager.LipsChanges(LipAnim.lip2, 1.3f);
		// Invoke finds these methods by their string names. The timed steps are: items at 0.15 s,
		// parent hidden at 0.5 s, plate moving from 0.4 s to 1.4 s, and the bubble shown and the
		// plate hidden at 1.5 s, after the move ends.
		Invoke ("DestoryFoodItems", .15f);
		Invoke ("offParet", 0.5f);
		iTween.MoveTo (fruitPlate, iTween.Hash ("x", -10f, "time", 1f,"delay",0.4f));
        Invoke("turnOnThinkingBubble", 1.5f);
	}
    void turnOnThinkingBubble()
    {
        if (thinkingbubble != null) {
			thinkingbubble.SetActive (true);
		}
        fruitPlate.SetActive(false);
        for (int index = 0; index < fruitsPack.Length; index++)
        {
            fruitsPack[index].SetActive(false);
        }
    }
	void offParet()
	{
		fruitsPackParent.SetActive (false);
	}
	void DestoryFoodItems()
	{
		ProjectManager.PlaySound(SoundName.eat);
		ProjectManager.PlaySound(SoundName.tasty);
		for (int index = 0;index < fruitspackChildArray.Length; index++) {
			fruitspackChildArray [index].transform.localPosition = new Vector3( 0,0,-1f);

        }
        ProjectManager.playparticles(Particle_name.Task_Complition);
        for (int index = 0; index < fruitsPack.Length; index++)
        {
            fruitsPack[index].SetActive(false);

        }
    }

}

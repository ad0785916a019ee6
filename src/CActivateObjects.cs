using UnityEngine;

public class CActivateObjects : MonoBehaviour {

	public GameObject[] buckets;
	public float delay;
	
	// Use this for initialization
	void Start () {
		delay = Random.Range(0.2f,1f);
		Invoke("GenerateBucketNumber", delay);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void GenerateBucketNumber()
	{
		if (!CCAppController.backScreen && !CCAppController.Ctimeover)
		{
			delay = Random.Range(0.2f,1f);
			// The int Random.Range excludes 9, so buckets 0 to 8 are picked; needs nine entries.
			buckets[Random.Range(0,9)].SendMessage("Generate");
			Invoke("GenerateBucketNumber", delay);
		}
	}
}

using UnityEngine;

public class FBackgroundChange : MonoBehaviour {

	// Use this for initialization
	private SpriteRenderer spritetochange;
	public Sprite[] backgrounds;
	
	void Awake()
	{
		spritetochange=gameObject.GetComponent<SpriteRenderer>();
	}
	void Start () {
	
		// Range(0,2) gives only 0 or 1, so only the first two backgrounds are ever used.
		spritetochange.sprite=backgrounds[Random.Range(0,2)];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

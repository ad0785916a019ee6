using UnityEngine;

public class PlatesFruits : MonoBehaviour {
	public GameObject [] Eatables;
	public int indexPlatesFruits;
	
	public static PlatesFruits _instance;
	
	// Use this for initialization
	void Start () {
		_instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnEnable () {
		// Indexes above 10 are clamped to 10, so Eatables needs at least 11 entries.
		if(FruitsChanger._instance.index < 10)
		{
		indexPlatesFruits = FruitsChanger._instance.index;
		}else 
		{
		indexPlatesFruits = 10;	
		}
		
		Eatables[indexPlatesFruits].SetActive(true);
		
	}
}

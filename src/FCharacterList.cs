/*
 * Adds the ten inspector-assigned character arrays, in order, to the static charList when Start
 * runs.
 */
using UnityEngine;
using System.Collections;

public class FCharacterList : MonoBehaviour {

	// Use this for initialization
	public GameObject[] character1;
	public GameObject[] character2;
	public GameObject[] character3;
	public GameObject[] character4;
	public GameObject[] character5;
	public GameObject[] character6;
	public GameObject[] character7;
	public GameObject[] character8;
	public GameObject[] character9;
	public GameObject[] character10;
	
	/// <summary>
	/// The list is static, so it survives scene loads, and nothing here empties it. A second Start
	/// appends ten more arrays, at indices 10 to 19.
	/// </summary>
	public static ArrayList charList = new ArrayList();
	
	void Start () {
	
	charList.Add(character1);
	charList.Add(character2);
	charList.Add(character3);
	charList.Add(character4);
	charList.Add(character5);
	charList.Add(character6);
	charList.Add(character7);
	charList.Add(character8);
	charList.Add(character9);
	charList.Add(character10);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

/// <summary>
/// The fruit chosen for the feeding step (index), and the statics the shake and feeding steps
/// share; Awake sets fruitIndicator from the indicator the scene gives.
/// </summary>
public class FruitsChanger : MonoBehaviour
{
	public static FruitsChanger _instance;
	public static int ShakeSceneTime;
	public static GameObject fruitIndicator;

	public int index;
	public GameObject indicator;

	void Awake ()
	{
		_instance = this;
		fruitIndicator = indicator;
	}
}

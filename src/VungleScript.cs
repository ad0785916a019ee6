using UnityEngine;

/// <summary>
/// The Vungle ids AdsIds hands on.
/// </summary>
public class VungleScript : MonoBehaviour
{
	public static string key;
	public static string vunglePlacementID;
}

/*
 * Static settings shared across scenes, with a required score of 500 by default.
 */
using UnityEngine;

public class DProjectManager
{
	public static bool isReplay; 
	public static string loadSceneName;
	public static MiniGame miniGame;
	public static int requiredScore = 500;

}

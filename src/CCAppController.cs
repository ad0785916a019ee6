using UnityEngine;

/// <summary>
/// Static state of the mini-games and the pause screen, kept across scene loads. Lengths are laid
/// out on a 720 x 1280 screen, the 9:16 portrait the cameras are fixed to.
/// </summary>
public class CCAppController
{
	public static bool volume = true;
	public static bool music = true;
	public static bool IsMusick = true;

	public static bool backScreen;
	public static bool gameOver;
	public static bool chartBoostShow;
	public static bool chartBoostMainMenu;

	// The tap game (C) and the odd-one game (F).
	public static int Cscore, Chighscore;
	public static bool Ctimeover, Cbombing;
	public static int Fscore, Fhighscore, FnoOfGames;
	public static bool Ftimeover;

	// The other mini-games' state, which MultiRes resets on the menu.
	public static int Bscore, Bend, Dscore, Dmissed, Escore, Ejellylength, scene, animAt;
	public static bool Btilting, Bletstart, Bchalbhai, Dgameover, Dfruitdestroy, Etimeover;

	/// <summary>
	/// A width laid out for 720 pixels, scaled to the current screen.
	/// </summary>
	public static float getMWidth (float value)
	{
		return value * Screen.width / 720f;
	}

	/// <summary>
	/// A height laid out for 1280 pixels, scaled to the current screen.
	/// </summary>
	public static float getMHeight (float value)
	{
		return value * Screen.height / 1280f;
	}
}

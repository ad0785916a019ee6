/// <summary>
/// Whether an interstitial may show: Lovin clears it while an ad plays and sets it after.
/// </summary>
public class AppController
{
	public static bool adShowing;
}

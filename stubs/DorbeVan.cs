// Stand-in for the DorbeVan ad service: shows no ads, only prints each banner and interstitial
// the game asks for.
using UnityEngine;

public class DorbeVan
{
	public enum TeldetixAdPostion { bottom }

	public static void ShowAddBanner (TeldetixAdPostion position)
	{
		Engine.Print ("ad banner at the " + position);
	}

	public static void ShowInterstitial ()
	{
		Engine.Print ("ad interstitial");
	}
}

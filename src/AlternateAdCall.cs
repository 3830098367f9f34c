using UnityEngine;

/// <summary>
/// The fallback ad: when the scene's own network has no interstitial ready, the Heyzap one is shown
/// in its place, tagged with where the call came from.
/// </summary>
public class AlternateAdCall : MonoBehaviour {

	public static void CallInterstitialAd(string tag)
	{
		HZInterstitialAd.show(tag);
	}
}

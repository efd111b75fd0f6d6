using UnityEngine;

public class FPSInputController : MonoBehaviour
{
	/// <summary>
	/// Shows one interstitial. The end panels pass 2 when the level is lost and 3 when it is won.
	/// </summary>
	public static void showAds(int id)
	{
		Interstitial.Show(id);
	}
}

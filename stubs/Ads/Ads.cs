// Stand-in for the ad plugins (the mobile ads SDK and the two interstitial components): the types that
// the game's code names, and the one call that shows an interstitial. No ad network is reached.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize { }
	public class AdRequest { }
}

public class AdmobVNTIS_Interstitial : MonoBehaviour { }
public class AdmobMIRETRA_Interstitial : MonoBehaviour { }

public static class Interstitial
{
	public static void Show(int id) => Debug.Log("Ad: interstitial shown, id " + id);
}

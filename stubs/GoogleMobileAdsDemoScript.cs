// Stand-in for the mobile ads sample script (ad service): no ad is served; it only says that an
// interstitial was shown.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public void ShowInterstitial() => print("Interstitial shown");
}

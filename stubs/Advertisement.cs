// Stand-in for Unity's ad service (UnityEngine.Advertisements): no ads are served here. IsReady
// answers a flag the host may clear; Show only says that an ad was shown.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool ready = true;
        public static bool IsReady() => ready;
        public static void Show() => Debug.Log("Advertisement shown");
    }
}

// Stand-in for the AdColony Unity SDK's AdColony.Ads and AdColony.AdOptions (ads show nothing).
using System.Collections.Generic;

namespace AdColony
{
    public class AdOptions
    {
        public bool ShowPrePopup;
        public bool ShowPostPopup;
    }

    public class Ads : UnityEngine.MonoBehaviour
    {
        /// <summary>Zones asked for since start (nothing is ever shown).</summary>
        public static readonly List<string> Requests = new List<string>();

        internal static void ResetHostState() { Requests.Clear(); }

        public static void RequestInterstitialAd(string zoneId, AdOptions adOptions)
        {
            Requests.Add(zoneId);
            UnityEngine.Debug.Log("[ads] interstitial requested for zone " + zoneId + " (no ad is shown)");
        }
    }
}

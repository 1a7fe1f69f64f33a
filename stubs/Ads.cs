// Stand-ins for the ad and analytics services that AdsManager hands on to: the AdMob SDK, AppLovin,
// Unity Ads and Firebase Analytics. None shows an ad or sends anything: each logs the request or
// the event's name.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class InterstitialAd
    {
        public static void Show() { Debug.Log("AdMob: interstitial requested (stand-in, no ad shown)"); }
    }
}

public static class AppLovin
{
    public static void ShowInterstitial() { Debug.Log("AppLovin: interstitial requested (stand-in, no ad shown)"); }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show(string placementId) { Debug.Log("Unity Ads: " + placementId + " ad requested (stand-in, no ad shown)"); }
    }
}

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name) { Debug.Log("Firebase Analytics: event " + name); }
    }
}

using Firebase.Analytics;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

/// <summary>
/// The game's ad and analytics manager: a plain C# singleton like GameManager, created on first
/// access to Instance. Each method hands on to the service that it names.
/// </summary>
public class AdsManager
{
    private static AdsManager instance;

    private AdsManager()
    {

    }

    public static AdsManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AdsManager();
            }
            return instance;
        }
    }

    public void Show_AdmobInterstitial()
    {
        InterstitialAd.Show();
    }

    public void Show_Applovin_Interstitial()
    {
        AppLovin.ShowInterstitial();
    }

    public void Show_Unity_Skippable()
    {
        Advertisement.Show("skippable");
    }

    public void Update_Firebase_Analytics(string eventName)
    {
        FirebaseAnalytics.LogEvent(eventName);
    }
}

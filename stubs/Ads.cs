// Stand-in for the GoogleMobileAds SDK (an ad service, not rebuilt): no network; a load always
// succeeds and showing an ad prints its unit id.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) => Console.WriteLine("[ads] initialised for " + appId);
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class InterstitialAd
    {
        readonly string unitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            unitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Console.WriteLine("[ads] interstitial loaded for " + unitId);
        }

        public bool IsLoaded() => loaded;

        public void Show() => Console.WriteLine("[ads] interstitial shown: " + unitId);
    }
}

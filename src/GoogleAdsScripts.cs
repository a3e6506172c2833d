using GoogleMobileAds.Api;
using UnityEngine;

public class GoogleAdsScripts : MonoBehaviour
{

    private InterstitialAd interstitial;
    public static bool ShowTheAd;
    private int ShowOnce;


    public void Start()
    {
        ShowTheAd = false;
        ShowOnce = 0;
        MobileAds.Initialize("ca-app-pub-0000000000000000~0000000000");
        
        this.RequestInterstitial();
    }

    private void RequestInterstitial()
    {

#if UNITY_ANDROID
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
#else
        string adUnitId = "unexpected_platform";
#endif
        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(adUnitId);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

        // Load the interstitial with the request.
        this.interstitial.LoadAd(request);
    }
    private void Update()
    {
        if (ShowTheAd && ShowOnce==0)
        {
            ShowOnce = 1;
            if (this.interstitial.IsLoaded())
            {
                this.interstitial.Show();
            }
        }
    }


}

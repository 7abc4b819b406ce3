using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
  
public class BannerAdmob: MonoBehaviour 
{ 
  public static BannerView bannerView;
  
	private void Awake()
	{     
    if(AppController.adMobCall)
	  {
	    RequestBanner();
      AppController.adMobCall=false;
	  }
	}
	private void Start() {
      if(AppController.adMobShow)
      {
	    bannerView.Show();
              AppController.adMobShow=false;
      }
      if(AppController.NoAds)
      {
		bannerView.Destroy();
      }
	}
    private void RequestBanner()
    {
        #if UNITY_EDITOR
        string adUnitId = "unused-id-in-editor";
        #elif UNITY_ANDROID
        string adUnitId = "ADMOB_BANNER_AD_UNIT_ID";
		#elif UNITY_IPHONE
        string adUnitId = "INSERT_IOS_BANNER_AD_UNIT_ID_HERE";
        #else
        string adUnitId = "unexpected_platform";
        #endif
		
		
        // Create a smart banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
        // Called when an ad request has successfully loaded.
        bannerView.OnAdLoaded += HandleAdLoaded;
        // Called when an ad request failed to load.
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        // Called when the user opens the banner.
        bannerView.OnAdOpening += HandleAdOpened;
        // Called when the user returned from the app after an ad click.
        bannerView.OnAdClosed += HandleAdClosed;
        // Called when the ad click caused the user to leave the application.
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
        // Load the banner with the request.
        bannerView.LoadAd(createAdRequest());
    }

    // Returns an ad request with a test device.
    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder().AddTestDevice("TEST_DEVICE_ID").Build();
    }

    #region Banner callback handlers

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }


  #endregion
}

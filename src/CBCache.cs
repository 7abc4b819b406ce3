/*
 * Drives Chartboost interstitials through shared AppController flags, which are polled every frame
 * unless AppController.NoAds is set. A CacheCB request makes one cache call. A ShowCB request
 * shows the interstitial and then sets CacheCB, so the next frame caches a replacement. Scene
 * scripts such as CBInterstitial raise ShowCB, and this object survives scene loads, so its
 * polling and event subscriptions carry over.
 */
using UnityEngine;
using ChartboostSDK;

public class CBCache : MonoBehaviour {
    /// <summary>
    /// Starts true and is set true again when Chartboost reports a cached interstitial; this class
    /// never sets it to false.
    /// </summary>
    public static bool AdsCached=true;

  void Start ()  
    {   
        // Keeps this object across scene loads, so later scenes can raise ShowCB without their own
        // instance.
        DontDestroyOnLoad(gameObject); 
    }

	void Update () 
    {
       if(AppController.NoAds==false)
        {
         if(AppController.CacheCB == true)
         {
             Chartboost.cacheInterstitial( CBLocation.Default );
             AppController.CacheCB = false;
         }
         if(AppController.ShowCB == true && AdsCached==true)
           {
	           Chartboost.showInterstitial ( CBLocation.Default );
               AppController.ShowCB = false;
               // Asks for a new cache on the next frame to replace the interstitial just shown.
               AppController.CacheCB = true;
           }
        }
       }

    #region Subscribe to and unsubscribe from events

    /// <summary>
    /// Handlers are added on enable and removed on disable, so the static Chartboost events don't
    /// call a disabled instance.
    /// </summary>
    void OnEnable()
    {
        Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
        Chartboost.didDismissInterstitial += didDismissInterstitial;
        Chartboost.didCloseInterstitial += didCloseInterstitial;
        Chartboost.didClickInterstitial += didClickInterstitial;
        Chartboost.didCacheInterstitial += didCacheInterstitial;
        Chartboost.shouldDisplayInterstitial += shouldDisplayInterstitial;
        Chartboost.didDisplayInterstitial += didDisplayInterstitial;
    }

    void OnDisable()
    {
        Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
        Chartboost.didDismissInterstitial -= didDismissInterstitial;
        Chartboost.didCloseInterstitial -= didCloseInterstitial;
        Chartboost.didClickInterstitial -= didClickInterstitial;
        Chartboost.didCacheInterstitial -= didCacheInterstitial;
        Chartboost.shouldDisplayInterstitial -= shouldDisplayInterstitial;
        Chartboost.didDisplayInterstitial -= didDisplayInterstitial;
    }

    #endregion

    #region Event handlers

    void didFailToLoadInterstitial(CBLocation location, CBImpressionError error) 
    {
        Debug.Log( string.Format("didFailToLoadInterstitial: {0} at location {1}", error, location) );
        // Retries caching right away after a load failure.
        Chartboost.cacheInterstitial( CBLocation.Default );
    }
    
    void didDismissInterstitial(CBLocation location)
    {
    }
    
    void didCloseInterstitial(CBLocation location)
    {
    }
    
    void didClickInterstitial(CBLocation location) 
    {
    }
    
    void didCacheInterstitial(CBLocation location)
    {
        AdsCached = true;
        Debug.Log( "didCacheInterstitial: " + location );
    }
    
    /// <summary>
    /// Returning true lets every interstitial display.
    /// </summary>
    bool shouldDisplayInterstitial(CBLocation location)
    {
        return true;
    }
    
    void didDisplayInterstitial(CBLocation location)
    {
        Debug.Log( "didDisplayInterstitial: " + location );
    }
    #endregion
}

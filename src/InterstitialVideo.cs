/*
 * Keeps AdColony video ads running across scenes, driven by AppController flags that are polled
 * every frame. A cache request configures AdColony once. A show request plays a video only when
 * the zone has one available, then requests configuration again.
 */
using UnityEngine;

public class InterstitialVideo : MonoBehaviour
{
    public void Start()
    {
	DontDestroyOnLoad(gameObject);
    }
    public void InitializeVideo()
    {       
          AdColony.Configure(
        "version:3.0.3,store:google",
        "ADCOLONY_APP_ID", // Change this to your AdColony App ID
        "ADCOLONY_ZONE_ID", // Change this to your AdColony Video Zone ID
        string.Empty,
        string.Empty);
    }
 	public void Update () 
    {
        if(AppController.AdColonyCacheVideo)
         {
          InitializeVideo();
	      AppController.AdColonyCacheVideo = false;
         }
         // A show request stays pending until a video is available.
         if(AppController.AdColonyShowVideo && AdColony.IsVideoAvailable ("ADCOLONY_ZONE_ID"))
           {
	           AdColony.ShowVideoAd ("ADCOLONY_ZONE_ID");
               AppController.AdColonyCacheVideo = true;
               AppController.AdColonyShowVideo=false;
           }   
    }
}

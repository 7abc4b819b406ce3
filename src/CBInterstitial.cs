/*
 * Requests one Chartboost interstitial when its scene starts, unless ads were bought; CBCache
 * shows it.
 */
using UnityEngine;
using ChartboostSDK;

public class CBInterstitial : MonoBehaviour {

  void Start ()  
    {   
      if(AppController.NoAds==false)
      {
	  AppController.ShowCB = true;
      }
    }

	void Update () 
    {
	}

}

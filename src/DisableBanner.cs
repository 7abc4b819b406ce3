/*
 * Hides the shared AdMob banner when a scene starts, unless ads were bought.
 */
using UnityEngine;

public class DisableBanner : MonoBehaviour 
{
    void Start ()  
    {   
	 if(AppController.NoAds==false)
	 {
	   BannerAdmob.bannerView.Hide();
	 }
    }

	void Update () 
    {
	}

}

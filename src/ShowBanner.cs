/*
 * Shows the shared AdMob banner when a scene starts, unless ads were bought.
 */
using UnityEngine;

public class ShowBanner : MonoBehaviour 
{
    void Start ()  
    {   
	 if(AppController.NoAds==false)
	 {
	   BannerAdmob.bannerView.Show();
	 }
    }

	void Update () 
    {
	}

}

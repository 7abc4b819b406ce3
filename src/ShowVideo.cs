/*
 * Requests an AdColony video when its scene starts, unless ads were bought; InterstitialVideo
 * plays it.
 */
using UnityEngine;

public class ShowVideo :MonoBehaviour {

	bool Shown;
    void Start ()  
    {   
	   if(AppController.NoAds==false)
	   {
	AppController.AdColonyShowVideo=true;
           }
    }
	void Update () 
    {
    }

}

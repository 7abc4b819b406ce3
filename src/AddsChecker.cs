/*
 * Every frame, reads the saved no-ads purchase flag from Soomla storage, hides or shows each
 * object in AdsObj, and copies the result into AppController.NoAds for the other ad scripts.
 */
using UnityEngine;

public class AddsChecker : MonoBehaviour {

	public GameObject[] AdsObj;
	
	 
	void Start () 
	{
		

	}

	void Update () 
	{
			if (Soomla.KeyValueStorage.GetValue("MyIceCreamShop2AddsBought")=="True")
					{
			for(int i=0;i<AdsObj.Length;i++)
				{
					AdsObj[i].SetActive(false);
				}
			AppController.NoAds=true;
					}
					else
					{
						AppController.NoAds=false;
					for(int i=0;i<AdsObj.Length;i++)
					{
						AdsObj[i].SetActive(true);
				}
	 		}
	}
}

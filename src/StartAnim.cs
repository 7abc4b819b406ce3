/*
 * Shows the Anim object after each completed purchase and clears AppController.PurchaseDone, so it
 * plays once per purchase.
 */
using UnityEngine;
using Soomla.Store;

public class StartAnim : MonoBehaviour {


	public GameObject Anim;
	void Start () {
	
	}
	
	void Update () {

		if(AppController.PurchaseDone == true)
		{
			Anim.SetActive(true);
			AppController.PurchaseDone = false;
		}
	}
}

/*
 * UI button handlers. Each purchase handler asks the Soomla store to buy one product by its item
 * ID and then hides the panel it was given; Close also clears AppController.PopActive, and ShowPop
 * reopens a panel.
 */
using UnityEngine;
using Soomla.Store;

public class BuyBtn : MonoBehaviour {

	public void NoAdsBtn(GameObject respective)
	{
		StoreInventory.BuyItem("my_ice_cream_shop_2_no_ads");
		respective.SetActive(false);	
	}   
	public void Coins2000(GameObject respective)
	{
		StoreInventory.BuyItem("my_ice_cream_shop_2_coin_2000");
		respective.SetActive(false);	
	}
	public void Coins5000(GameObject respective)
	{
		StoreInventory.BuyItem("my_ice_cream_shop_2_coin_5000");
		respective.SetActive(false);	
	}
	public void Coins8000(GameObject respective)
	{
		StoreInventory.BuyItem("my_ice_cream_shop_2_coin_8000");
		respective.SetActive(false);	
	}
	public void Coins15000(GameObject respective)
	{
		StoreInventory.BuyItem("my_ice_cream_shop_2_coin_15000");
		respective.SetActive(false);
	}
	/// <summary>
	/// Clears the flag that OpenPop raises when it opens a popup.
	/// </summary>
	public void Close(GameObject respective)
	{
		respective.SetActive(false);	
		AppController.PopActive = false; 
	}
	public void ShowPop(GameObject respective)
	{
		respective.SetActive(true);	
	}
}

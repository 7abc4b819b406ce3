using UnityEngine;
using System.Collections.Generic;
using Soomla;
using Soomla.Store;

namespace Soomla{
	/// <summary>
	/// Applies real-money purchases: adds coins to the stored total or records ad removal.
	/// </summary>
	public class InAppEvents: MonoBehaviour {
		
		public void Start()
		{
			// Handlers are only added in Start and never removed.
			StoreEvents.OnMarketPurchase += onMarketPurchase;
			StoreEvents.OnMarketRefund += onMarketRefund;
			StoreEvents.OnItemPurchased += onItemPurchased;
			StoreEvents.OnGoodEquipped += onGoodEquipped;
			StoreEvents.OnGoodUnEquipped += onGoodUnequipped;
			StoreEvents.OnGoodUpgrade += onGoodUpgrade;
			StoreEvents.OnBillingSupported += onBillingSupported;
			StoreEvents.OnBillingNotSupported += onBillingNotSupported;
			StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
			StoreEvents.OnItemPurchaseStarted += onItemPurchaseStarted;
			StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
			StoreEvents.OnGoodBalanceChanged += onGoodBalanceChanged;
			StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
			StoreEvents.OnRestoreTransactionsStarted += onRestoreTransactionsStarted;
			StoreEvents.OnRestoreTransactionsFinished += onRestoreTransactionsFinished;
			StoreEvents.OnUnexpectedStoreError += onUnexpectedStoreError;
			StoreEvents.OnIabServiceStarted += onIabServiceStarted;
			StoreEvents.OnIabServiceStopped += onIabServiceStopped;
		}

		public void onUnexpectedStoreError(int errorCode)
		{
		}

		// Fires when a pack is purchased with real money.
		public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra){
			// Ids not listed here do nothing.
			switch (pvi.ID) 
			{
			case("my_ice_cream_shop_2_coin_2000"):
				// Coins are added to the saved total, e.g. 1500 stored plus the 2000 pack gives
				// 3500, and the total is mirrored into TotalCoins.
				PlayerPrefs.SetInt("TotalScore",(PlayerPrefs.GetInt("TotalScore")+2000));
				AppController.TotalCoins = PlayerPrefs.GetInt("TotalScore");
				// StartAnim reacts to this flag by playing the purchase animation.
				AppController.PurchaseDone=true;
				break;
			case("my_ice_cream_shop_2_coin_5000"):
				PlayerPrefs.SetInt("TotalScore",(PlayerPrefs.GetInt("TotalScore")+5000));
				AppController.TotalCoins = PlayerPrefs.GetInt("TotalScore");
				AppController.PurchaseDone=true;
				break;
			case("my_ice_cream_shop_2_coin_8000"):
				PlayerPrefs.SetInt("TotalScore",(PlayerPrefs.GetInt("TotalScore")+8000));
				AppController.TotalCoins = PlayerPrefs.GetInt("TotalScore");
				AppController.PurchaseDone=true;
				break;	
			case("my_ice_cream_shop_2_coin_15000"):
				PlayerPrefs.SetInt("TotalScore",(PlayerPrefs.GetInt("TotalScore")+15000));
				AppController.TotalCoins = PlayerPrefs.GetInt("TotalScore");
				AppController.PurchaseDone=true;
				break;
			case("my_ice_cream_shop_2_no_ads"):
				// The banner is destroyed at once so it disappears before AddsChecker next reads
				// the stored flag.
				BannerAdmob.bannerView.Destroy();
				// AddsChecker compares against this exact "True" string.
				KeyValueStorage.SetValue("MyIceCreamShop2AddsBought","True");
				AppController.PurchaseDone=true;
				break;
			}
		}
		
		// Fires when a pack is purchased with virtual money.
		public void onItemPurchased(PurchasableVirtualItem pvi, string payload){	
		}
		
		// Fires when a market purchase is refunded.
		public void onMarketRefund(PurchasableVirtualItem pvi){
			
		}        
		
		
		// Fires when a good is equipped. (For equippable goods only)
		public void onGoodEquipped(EquippableVG good){
			
		}
		
		
		// Fires when a good is unequipped. (For equippable goods only)
		public void onGoodUnequipped(EquippableVG good){
			
		}


		public void onGoodUpgrade(VirtualGood good,UpgradeVG currentUpgrade){
			
		}
		
		
		// Fires when Iab/Market is supported
		public void onBillingSupported(){
			
		}
		
		// Fires when Iab/Market isn't supported
		public void onBillingNotSupported(){
			
		}
		
		// Fires when the purchasing process of a specific item is started
		public void onMarketPurchaseStarted(PurchasableVirtualItem pvi){
			
		}
		
		// Fires when the purchase of an item with virtual money is started
		public void onItemPurchaseStarted(PurchasableVirtualItem pvi){
			
		}
		
		// Fires when an item is purchase is cancelled
		public void onMarketPurchaseCancelled(PurchasableVirtualItem pvi){
			
		}
		
		// Fires when a currency balnce changed
		public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded){
			
		}
		
		// Fires when an item balance changed
		public void onGoodBalanceChanged(VirtualGood good, int balance, int amountAdded){
			
		}
		
		// Fires when the restore transactions process of a specific item is started (iOS only)
		public void onRestoreTransactionsStarted(){
			
		}
		
		// Fires when the restore transactions process of a specific item is finished (iOS only)
		public void onRestoreTransactionsFinished(bool success){
			
		}
		
		// Fires when the Iab/Market service is started (Android only)
		public void onIabServiceStarted(){
			
		}
		
		// Fires when the Iab/Market service is stoped (Android only)
		public void onIabServiceStopped(){
		}
	}
}

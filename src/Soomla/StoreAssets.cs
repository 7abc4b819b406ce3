// This file is auto-generated. Do not attempt to modify it in anyway.
// If there's a change that needs to be made, do so in the editor's StoreAssetsEditor.cs script.
// Any modifications done here might get overwritten later.

/// <summary>
/// This class defines our game's economy, which includes virtual goods, currencies and categories.
/// This is an auto-generated file.
/// </summary>
using Soomla.Store;
using UnityEngine;

namespace Soomla {
    /// <summary>
    /// Store catalog: four coin packs and ad removal, each bought with real money.
    /// </summary>
    public class StoreAssets : IStoreAssets {
        /// <summary>
        /// These ids must match BuyBtn and the switch cases in InAppEvents.
        /// </summary>
        public const string My_Ice_Cream_Shop_2_Coin_2000_ID = "my_ice_cream_shop_2_coin_2000";
        public const string My_Ice_Cream_Shop_2_Coin_5000_ID = "my_ice_cream_shop_2_coin_5000";
        public const string My_Ice_Cream_Shop_2_Coin_8000_ID = "my_ice_cream_shop_2_coin_8000";
        public const string My_Ice_Cream_Shop_2_Coin_15000_ID = "my_ice_cream_shop_2_coin_15000";
        public const string My_Ice_Cream_Shop_2_No_Ads_ID = "my_ice_cream_shop_2_no_ads";
        /// <summary>
        /// Single-use goods can be bought repeatedly; the coins are granted by InAppEvents, not
        /// through a SOOMLA currency.
        /// </summary>
        public static VirtualGood My_Ice_Cream_Shop_2_Coin_2000_Product = new SingleUseVG(
            "2000 Coins", // name
            "Get 2000 Coins", // description
            "my_ice_cream_shop_2_coin_2000", // item id	
            new PurchaseWithMarket(My_Ice_Cream_Shop_2_Coin_2000_ID, 1.99)
        );
        public static VirtualGood My_Ice_Cream_Shop_2_Coin_5000_Product = new SingleUseVG(
            "5000 Coins", // name
            "Get 5000 Coins", // description
            "my_ice_cream_shop_2_coin_5000", // item id	
            new PurchaseWithMarket(My_Ice_Cream_Shop_2_Coin_5000_ID, 3.99)
        );
        public static VirtualGood My_Ice_Cream_Shop_2_Coin_8000_Product = new SingleUseVG(
            "8000 Coins", // name
            "Get 8000 Coins", // description
            "my_ice_cream_shop_2_coin_8000", // item id	
            new PurchaseWithMarket(My_Ice_Cream_Shop_2_Coin_8000_ID, 5.99)
        );
        public static VirtualGood My_Ice_Cream_Shop_2_Coin_15000_Product = new SingleUseVG(
            "15000 Coins", // name
            "Get 15000 Coins", // description
            "my_ice_cream_shop_2_coin_15000", // item id	
            new PurchaseWithMarket(My_Ice_Cream_Shop_2_Coin_15000_ID, 9.99)
        );
        /// <summary>
        /// Ad removal is also single-use, so ownership is tracked by the stored flag rather than by
        /// the good's balance.
        /// </summary>
        public static VirtualGood My_Ice_Cream_Shop_2_No_Ads_Product = new SingleUseVG(
            "No Ads", // name
            "No More Ads!", // description
            "my_ice_cream_shop_2_no_ads", // item id	
            new PurchaseWithMarket(My_Ice_Cream_Shop_2_No_Ads_ID, 4.99)
        );

        /** IStoreAsssets **/
		
        public int GetVersion() {
            // Version of this asset definition reported to SOOMLA.
            return 0;
        }

        public VirtualCurrency[] GetCurrencies() {
            // No virtual currencies; coins are an int kept in PlayerPrefs under "TotalScore".
            return new VirtualCurrency[]{};
        }

        public VirtualGood[] GetGoods() {
            return new VirtualGood[] {My_Ice_Cream_Shop_2_Coin_2000_Product, My_Ice_Cream_Shop_2_Coin_5000_Product, My_Ice_Cream_Shop_2_Coin_8000_Product, My_Ice_Cream_Shop_2_Coin_15000_Product, My_Ice_Cream_Shop_2_No_Ads_Product};
        }

        public VirtualCurrencyPack[] GetCurrencyPacks() {
            return new VirtualCurrencyPack[]{};
        }

        public VirtualCategory[] GetCategories() {
	return new VirtualCategory[]{};
}

    }
}

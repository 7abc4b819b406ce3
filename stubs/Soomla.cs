// Stand-in for the Soomla store library: a small working replacement with only the members the game
// calls. Its market is a stand-in for a billing service and answers unpaid; only a test, through
// Market.PayOnce (internal, seen by the test assembly alone), can make it pay one purchase.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Soomla
{
	/// <summary>String values kept for the run.</summary>
	public static class KeyValueStorage
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		static KeyValueStorage() { EngineHost.Cleared += values.Clear; }

		public static string GetValue(string key) { string v; values.TryGetValue(key, out v); return v; }
		public static void SetValue(string key, string val) { values[key] = val; }
	}
}

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public abstract class PurchaseType { }

	public class PurchaseWithMarket : PurchaseType
	{
		public string ProductId;
		public double Price;
		public PurchaseWithMarket(string productId, double price) { ProductId = productId; Price = price; }
	}

	public abstract class PurchasableVirtualItem
	{
		public string Name, Description, ID;
		public PurchaseType PurchaseType;
	}

	public abstract class VirtualGood : PurchasableVirtualItem { }

	public class SingleUseVG : VirtualGood
	{
		public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType)
		{
			Name = name; Description = description; ID = itemId; PurchaseType = purchaseType;
		}
	}

	public class EquippableVG : VirtualGood { }
	public class UpgradeVG : VirtualGood { }
	public class VirtualCurrency { }
	public class VirtualCurrencyPack { }
	public class VirtualCategory { }

	public static class StoreEvents
	{
		// A fresh run has no handlers.
		static StoreEvents()
		{
			EngineHost.Cleared += () => { foreach (FieldInfo f in typeof(StoreEvents).GetFields()) f.SetValue(null, null); };
		}

		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static Action<PurchasableVirtualItem> OnMarketRefund;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static Action<EquippableVG> OnGoodEquipped;
		public static Action<EquippableVG> OnGoodUnEquipped;
		public static Action<VirtualGood, UpgradeVG> OnGoodUpgrade;
		public static Action OnBillingSupported;
		public static Action OnBillingNotSupported;
		public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
		public static Action<PurchasableVirtualItem> OnItemPurchaseStarted;
		public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;
		public static Action<VirtualGood, int, int> OnGoodBalanceChanged;
		public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled;
		public static Action OnRestoreTransactionsStarted;
		public static Action<bool> OnRestoreTransactionsFinished;
		public static Action<int> OnUnexpectedStoreError;
		public static Action OnIabServiceStarted;
		public static Action OnIabServiceStopped;
		public static Action OnSoomlaStoreInitialized;
	}

	public static class SoomlaStore
	{
		internal static readonly Dictionary<string, VirtualGood> goods = new Dictionary<string, VirtualGood>();

		public static void Initialize(IStoreAssets assets)
		{
			foreach (VirtualGood good in assets.GetGoods())
				goods[good.ID] = good;
			StoreEvents.OnSoomlaStoreInitialized?.Invoke();
		}
	}

	public static class StoreInventory
	{
		public static void BuyItem(string itemId)
		{
			VirtualGood good = SoomlaStore.goods[itemId];
			if (!(good.PurchaseType is PurchaseWithMarket)) return;
			StoreEvents.OnMarketPurchaseStarted?.Invoke(good);
			if (Market.Pays())
				StoreEvents.OnMarketPurchase?.Invoke(good, "", new Dictionary<string, string>());
			else
				StoreEvents.OnMarketPurchaseCancelled?.Invoke(good);
		}
	}

	/// <summary>The billing service's stand-in: unpaid, but for one purchase after a test's PayOnce.</summary>
	internal static class Market
	{
		static bool paysNext;

		internal static void PayOnce() { paysNext = true; }

		internal static bool Pays()
		{
			bool paid = paysNext;
			paysNext = false;
			Debug.Log(paid ? "market: paid" : "market: unpaid, purchase cancelled");
			return paid;
		}
	}
}

// Stand-in for the Soomla store and its billing (a billing service): it keeps the goods it is
// set up with and says so on the next frame; billing answers a purchase on the next frame, unpaid
// unless a test's own call sets paid.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		VirtualGood[] GetGoods ();
	}

	public class PurchasableVirtualItem
	{
		public string ItemId;
	}

	public class VirtualGood : PurchasableVirtualItem
	{
	}

	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG (string name, string description, string itemId, PurchaseWithMarket purchaseType)
		{
			ItemId = itemId;
		}
	}

	public class PurchaseWithMarket
	{
		public PurchaseWithMarket (MarketItem marketItem)
		{
		}
	}

	public class MarketItem
	{
		public enum Consumable
		{
			NONCONSUMABLE
		}

		public MarketItem (string productId, Consumable consumable, double price)
		{
		}
	}

	public class VirtualCurrency
	{
	}

	public class VirtualCurrencyPack
	{
	}

	public class VirtualCategory
	{
	}

	public static class SoomlaStore
	{
		public static VirtualGood[] goods;

		public static void Initialize (IStoreAssets storeAssets)
		{
			goods = storeAssets.GetGoods ();
			Frame.Later (() => StoreEvents.OnStoreControllerInitialized?.Invoke ());
		}
	}

	public static class StoreEvents
	{
		public static Action OnStoreControllerInitialized;
		public static Action<PurchasableVirtualItem> OnItemPurchaseStarted, OnMarketPurchaseStarted;
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static Action<string> OnUnexpectedErrorInStore;
	}

	public static class StoreInventory
	{
		// Billing answers unpaid; only a test's own call sets this.
		public static bool paid;

		public static void BuyItem (string itemId)
		{
			var good = SoomlaStore.goods.First (g => g.ItemId == itemId);
			StoreEvents.OnItemPurchaseStarted?.Invoke (good);
			StoreEvents.OnMarketPurchaseStarted?.Invoke (good);
			Frame.Later (() => {
				if (!paid) {
					StoreEvents.OnUnexpectedErrorInStore?.Invoke ("Billing did not pay for " + itemId);
					return;
				}
				StoreEvents.OnMarketPurchase?.Invoke (good, itemId, new Dictionary<string, string> ());
				StoreEvents.OnItemPurchased?.Invoke (good, itemId);
			});
		}
	}
}

using UnityEngine;
using Soomla.Store;
using System.Collections.Generic;


/// <summary>
/// Soomla inventory.
/// store a list of all purchase item in runtime.
/// </summary>
namespace Soomla
{
		/// <summary>
		/// Store assets built from product ids; the goods array is static, so each new instance
		/// replaces the list for every caller.
		/// </summary>
		public class SoomlaInventory : IStoreAssets
		{
			
				//array to store purchasable item
				public static VirtualGood[] goods;
			
			
				//construtor
				//get a string array of all product id in initialization.
				public SoomlaInventory (string[] purchases)
				{
					
						//init goods with a array size of the product id
						goods = new VirtualGood[purchases.Length];
					
						//loop through each product id and init it with virtual good with life time items.
						//Debug to check its get the expecting value or not.
						for (var i = 0; i < purchases.Length; i++) {
								// Every item gets the same name "No Ads" and a price of 0.99; only
								// the id differs, so ids must be unique.
								goods [i] = new LifetimeVG (
										"No Ads", 										//name of item
										"Test purchase of MANAGED item.", 				//describtion of item	
										purchases [i], 									//assign purchase item
										new PurchaseWithMarket (new MarketItem (purchases [i], MarketItem.Consumable.NONCONSUMABLE, 0.99))	//do purchase with market setting with the id and a placeholder price
									);
				
								//debug to check whether it assign expecting data or not
								Debug.Log ("purchaseID:" + purchases [i]);
				
						}
			
						//log to check whether the inventory is assign with required data or not.
						Debug.Log ("Soomla No. of Purchase items in Goods Array: " + goods.Length);
			
				}
			
			
				/// <summary>
				/// Returns the asset version the store reads; it stays at 0, so a change to the
				/// goods is not marked by a version bump.
				/// </summary>
				public int GetVersion ()
				{
						return 0;
				}
			
				public VirtualCurrency[] GetCurrencies ()
				{
						return new VirtualCurrency[] { };
				}
			
				public VirtualCurrencyPack[] GetCurrencyPacks ()
				{
						return new VirtualCurrencyPack[] { };
				}
			
				public VirtualCategory[] GetCategories ()
				{
						return new VirtualCategory[] { };
				}
			
				/// <summary>
				/// Returns the shared static array as it is, not a copy.
				/// </summary>
				public VirtualGood[] GetGoods ()
				{
						Debug.Log ("Get Goods call !");
						return goods; 
				}
		}
}

public class SoomlaEvents : MonoBehaviour
{
		public string[] purchaseIDs;
		/// <summary>
		/// Gathers every event text into one string with no separator; it only ever grows.
		/// </summary>
		private string s = "<nothing>";
		#region General Methods
		/// <summary>
		/// Start this instance. 
		/// </summary>
		/// <remarks>
		/// * initialize SoomlaInventory with all purchasable item product id. and require assign list of product id in the unity canvas gameobject.
		/// 
		/// * tips: Must initialize inventory before subscribing to events.
		/// 
		/// * Add listener to each method call
		/// 
		/// </remarks>
		void Start ()
		{

				//Initialize iAP items and SubscribeEvents.
				Debug.Log ("Initialize Soomla Foo Purchase Items No-" + purchaseIDs.Length);
				// The store has to be set up with the inventory before the event handlers are
				// attached, as the remarks above require.
				SoomlaStore.Initialize (new Soomla.SoomlaInventory (purchaseIDs));
				StoreEvents.OnMarketPurchaseStarted += OnMarketPurchaseStarted;
				StoreEvents.OnMarketPurchase += OnMarketPurchase;
				StoreEvents.OnItemPurchaseStarted += OnItemPurchaseStarted;
				StoreEvents.OnItemPurchased += OnItemPurchased;
				StoreEvents.OnUnexpectedErrorInStore += OnUnexpectedErrorInStore;	  
				StoreEvents.OnStoreControllerInitialized += OnStoreControllerInitialized;
		}
	
		#endregion
	
	
	
		#region API Event Implementations
	
		public void OnMarketPurchaseStarted (PurchasableVirtualItem pvi)
		{
			
				Debug.Log ("OnMarketPurchaseStarted: " + pvi.ItemId);
				s = s + "OnMarketPurchaseStarted: " + pvi.ItemId;
				
		}
	
		public void OnItemPurchaseStarted (PurchasableVirtualItem pvi)
		{
				Debug.Log ("OnItemPurchaseStarted: " + pvi.ItemId);
				s = s + "OnItemPurchaseStarted: " + pvi.ItemId;
				

		}
	
		public void OnMarketPurchase (PurchasableVirtualItem pvi, string item, Dictionary<string, string> parameters)
		{

				//get the product id
				Debug.Log ("OnMarketPurchase: " + pvi.ItemId);

				//conditional statements to check which product was purchased and unlock it!
				if (pvi.ItemId == purchaseIDs [0])
						Debug.Log ("Test1 Purchased Successfully !");

				// Indexes 0 to 2 assume at least three ids; with fewer, a purchase throws
				// IndexOutOfRangeException.
				if (pvi.ItemId == purchaseIDs [1])
						Debug.Log ("Test2 Purchased Successfully !");

				if (pvi.ItemId == purchaseIDs [2])
						Debug.Log ("Test3 Purchased Successfully !");

				s = s + "OnMarketPurchase: " + pvi.ItemId;
				
		}

		public void OnItemPurchased (PurchasableVirtualItem pvi, string item)
		{
				Debug.Log ("OnItemPurchased: " + pvi.ItemId); 
				s = s + "OnItemPurchased: " + pvi.ItemId;
				
		}

		/// <summary>
		/// Logs store setup.
		/// </summary>
		public void OnStoreControllerInitialized ()
		{
				Debug.Log ("OnStoreControllerInitialized");
				s += "OnStoreControllerInitialized";       
		}

		public void OnUnexpectedErrorInStore (string err)
		{
				Debug.Log ("OnUnexpectedErrorInStore" + err);
				s = s + "OnUnexpectedErrorInStore" + err;
			
		}
	
		#endregion
	
	
}

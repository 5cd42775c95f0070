/*
 * Binds every Soomla StoreEvents event in Start but acts only on market purchases; the other
 * handlers are empty, and nothing here unbinds them. A purchase is matched by item ID against the
 * StoreAssets constants. A coin pack adds its amount to AppController.Coins. The no-ads item calls
 * Destroy on BannerAdmob.bannerView and InterstAdmob.interstitial, stores "True" under the key
 * AddsChecker polls, and raises PurchaseDone for StartAnim.
 */
using UnityEngine;
using Soomla;
using Soomla.Store;
using System.Collections.Generic;

 namespace Soomla{
 	public class InAppEvents : MonoBehaviour {
		private static Dictionary<string, int> ir;

		// Use this for initialization
		public void Start() {
			///////
			// Because this is a MonoBehaviour, we have access to Awake and Start methods.
			// Use this to bind to your events.
			//////
			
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

		//events interface functions for override
		public void onUnexpectedStoreError(int errorCode) {}
		/// <summary>
		/// A coin pack adds its coins; no ads destroys the ads and saves the purchase.
		/// </summary>
		public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string,string> extra) {
			// An ID that matches no case changes nothing.
			switch(pvi.ID)
			{
				// Example: buying the 5000 pack when Coins is 1200 leaves Coins at 6200.
				case StoreAssets.My_IceCream_Shop_Coin_2000_ID:
					AppController.Coins += 2000;
					break;
				case StoreAssets.My_IceCream_Shop_Coin_5000_ID:
					AppController.Coins += 5000;
					break;
				case StoreAssets.My_IceCream_Shop_Coin_8000_ID:
					AppController.Coins += 8000;
					break;
				case StoreAssets.My_IceCream_Shop_Coin_15000_ID:
					AppController.Coins += 15000;
					break;
				case StoreAssets.My_IceCream_Shop_No_Ads_ID:
					
					// Once the value is stored, AddsChecker sees it on its next Update. It then
					// hides its ad objects and sets AppController.NoAds, which stops CBCache from
					// caching or showing.
					BannerAdmob.bannerView.Destroy();
					InterstAdmob.interstitial.Destroy();
					KeyValueStorage.SetValue("MyIceCreamShop", "True");
					// StartAnim reads this flag in its Update, activates its Anim object and
					// clears the flag, so the animation starts once per purchase.
					AppController.PurchaseDone = true;
					break;
				
			}
		}
		public void onMarketRefund(PurchasableVirtualItem pvi) {}
		public void onItemPurchased(PurchasableVirtualItem pvi, string payload) {}
		public void onGoodEquipped(EquippableVG good) {}
		public void onGoodUnequipped(EquippableVG good) {}
		public void onGoodUpgrade(VirtualGood good, UpgradeVG currentUpgrade) {}
		public void onBillingSupported() {}
		public void onBillingNotSupported() {}
		public void onMarketPurchaseStarted(PurchasableVirtualItem pvi) {}
		public void onItemPurchaseStarted(PurchasableVirtualItem pvi) {}
		public void onMarketPurchaseCancelled(PurchasableVirtualItem pvi) {}
		public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded) {}
		public void onGoodBalanceChanged(VirtualGood good, int balance, int amountAdded) {}
		public void onRestoreTransactionsStarted() {}
		public void onRestoreTransactionsFinished(bool success) {}
		public void onIabServiceStarted() {}
		public void onIabServiceStopped() {}
	}
 }

// Stand-in for the Soomla store (Soomla, Soomla.Store), a billing service: it keeps the catalogue and
// the market answers every purchase unpaid; only a test's own call can make it answer paid.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soomla {

	/// <summary>
	/// Kept in memory for the run; null for a missing key.
	/// </summary>
	public static class KeyValueStorage {
		static Dictionary<string, string> values = new Dictionary<string, string>();
		public static string GetValue(string key) => values.GetValueOrDefault(key);
		public static void SetValue(string key, string val) => values[key] = val;
	}
}

namespace Soomla.Store {

	public interface IStoreAssets {
		VirtualGood[] GetGoods();
	}

	public class PurchasableVirtualItem {
		public string ID;
	}

	public class VirtualGood : PurchasableVirtualItem { }

	public class SingleUseVG : VirtualGood {
		/// <summary>
		/// This stub keeps only the id and drops the name, description and purchase type, unlike
		/// Soomla, whose item keeps them all.
		/// </summary>
		public SingleUseVG(string name, string description, string itemId, PurchaseWithMarket purchaseType) {
			ID = itemId;
		}
	}

	public class PurchaseWithMarket {
		/// <summary>
		/// Both arguments are dropped in this stub, unlike Soomla, which keeps the product id and
		/// the price.
		/// </summary>
		public PurchaseWithMarket(string productId, double price) { }
	}

	public class EquippableVG : VirtualGood { }

	public class UpgradeVG : VirtualGood { }

	public class VirtualCurrency { }

	public class VirtualCurrencyPack { }

	public class VirtualCategory { }

	public static class StoreEvents {
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static Action<PurchasableVirtualItem> OnMarketRefund, OnMarketPurchaseStarted, OnItemPurchaseStarted, OnMarketPurchaseCancelled;
		public static Action<EquippableVG> OnGoodEquipped, OnGoodUnEquipped;
		public static Action<VirtualGood, UpgradeVG> OnGoodUpgrade;
		public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;
		public static Action<VirtualGood, int, int> OnGoodBalanceChanged;
		public static Action<bool> OnRestoreTransactionsFinished;
		public static Action<int> OnUnexpectedStoreError;
		public static Action OnBillingSupported, OnBillingNotSupported, OnRestoreTransactionsStarted, OnIabServiceStarted, OnIabServiceStopped, OnSoomlaStoreInitialized;
	}

	public static class SoomlaStore {
		internal static IStoreAssets assets;

		public static void Initialize(IStoreAssets storeAssets) {
			assets = storeAssets;
			Console.WriteLine("Soomla: store started with " + storeAssets.GetGoods().Length + " goods");
			StoreEvents.OnSoomlaStoreInitialized?.Invoke();
		}
	}

	public static class StoreInventory {
		/// <summary>
		/// What the market answers; set by a test's own call alone.
		/// </summary>
		internal static bool paid;

		public static void BuyItem(string itemId) {
			var item = SoomlaStore.assets?.GetGoods().FirstOrDefault(g => g.ID == itemId)
				?? throw new KeyNotFoundException("Soomla: the catalogue holds no item " + itemId);
			Console.WriteLine("Soomla: market purchase of " + itemId + " started");
			StoreEvents.OnMarketPurchaseStarted?.Invoke(item);
			if (paid) {
				Console.WriteLine("Soomla: " + itemId + " paid");
				StoreEvents.OnMarketPurchase?.Invoke(item, "", new Dictionary<string, string>());
			} else {
				Console.WriteLine("Soomla: " + itemId + " not paid");
				StoreEvents.OnMarketPurchaseCancelled?.Invoke(item);
			}
		}
	}
}

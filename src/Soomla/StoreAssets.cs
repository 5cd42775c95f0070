/*
 * Defines the catalog Soomla loads: five single-use goods bought through the market, four coin
 * packs and one no-ads item. Currencies, currency packs and categories are empty, so coins are
 * counted in AppController.Coins by InAppEvents rather than as a Soomla currency.
 */
using Soomla;
using Soomla.Store;

namespace Soomla{
 	public class StoreAssets: IStoreAssets {
	
		  /// <summary>
		  /// Each constant also serves as the market product ID and is repeated as a literal item
		  /// ID. BuyBtn and OpenPop repeat the same string, so changing an ID means changing every
		  /// copy, or purchases stop matching the InAppEvents switch.
		  /// </summary>
		  public const string My_IceCream_Shop_Coin_2000_ID 			= "my_icecream_shop_coin_2000";
		  /// <summary>
		  /// SingleUseVG takes name, description, item ID and purchase type; PurchaseWithMarket
		  /// takes the product ID and its price.
		  /// </summary>
		  public static VirtualGood My_IceCream_Shop_Coin_2000_Product= new SingleUseVG("2000 Coins", "Get 2000 Coins", "my_icecream_shop_coin_2000",
								new PurchaseWithMarket(My_IceCream_Shop_Coin_2000_ID, 1.99));
		  
		  public const string My_IceCream_Shop_Coin_5000_ID 			= "my_icecream_shop_coin_5000";
		  public static VirtualGood My_IceCream_Shop_Coin_5000_Product= new SingleUseVG("5000 Coins", "Get 5000 Coins", "my_icecream_shop_coin_5000",
								new PurchaseWithMarket(My_IceCream_Shop_Coin_5000_ID, 3.99));
		  
		  public const string My_IceCream_Shop_Coin_8000_ID 			= "my_icecream_shop_coin_8000";
		  public static VirtualGood My_IceCream_Shop_Coin_8000_Product= new SingleUseVG("8000 Coins", "Get 8000 Coins", "my_icecream_shop_coin_8000",
								new PurchaseWithMarket(My_IceCream_Shop_Coin_8000_ID, 5.99));
									
		  public const string My_IceCream_Shop_Coin_15000_ID 			= "my_icecream_shop_coin_15000";
		  public static VirtualGood My_IceCream_Shop_Coin_15000_Product= new SingleUseVG("15000 Coins", "Get 15000 Coins", "my_icecream_shop_coin_15000",
								new PurchaseWithMarket(My_IceCream_Shop_Coin_15000_ID, 9.99));
									
		  public const string My_IceCream_Shop_No_Ads_ID 				= "my_icecream_shop_no_ads";
		  public static VirtualGood My_IceCream_Shop_No_Ads_Product		= new SingleUseVG("No Ads", "No More Ads!", "my_icecream_shop_no_ads",
								new PurchaseWithMarket(My_IceCream_Shop_No_Ads_ID, 4.99));



		public int GetVersion() {
			return 0;
		}

		public VirtualCurrency[] GetCurrencies() {
			return new VirtualCurrency[]{};
		}

		public VirtualGood[] GetGoods() {
			// All five goods go to Soomla here in this order.
			return new VirtualGood[] {My_IceCream_Shop_Coin_2000_Product,	My_IceCream_Shop_Coin_5000_Product, My_IceCream_Shop_Coin_8000_Product, My_IceCream_Shop_Coin_15000_Product, My_IceCream_Shop_No_Ads_Product
									};
		}

		public VirtualCurrencyPack[] GetCurrencyPacks() {
			return new VirtualCurrencyPack[]{};
		}

		public VirtualCategory[] GetCategories() {
			return new VirtualCategory[]{};
		}
		
			
	}
 }

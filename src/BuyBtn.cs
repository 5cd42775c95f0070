/*
 * Handlers that start a Soomla purchase by item ID and then hide the object passed in. Coins or
 * the no-ads state are granted later, when InAppEvents.onMarketPurchase receives the purchase.
 */
using UnityEngine;

public class BuyBtn : MonoBehaviour {
	
	public void NoAdsBtn(GameObject respective)
	{
		// These ID strings equal the StoreAssets constants that the purchase handler switches on.
		Soomla.Store.StoreInventory.BuyItem("my_icecream_shop_no_ads");
		respective.SetActive(false);
	}
	
	public void Coins2000(GameObject respective)
	{
		Soomla.Store.StoreInventory.BuyItem("my_icecream_shop_coin_2000");
		respective.SetActive(false);
	}
	
	public void Coins5000(GameObject respective)
	{
		Soomla.Store.StoreInventory.BuyItem("my_icecream_shop_coin_5000");
		respective.SetActive(false);
	}
	
	public void Coins8000(GameObject respective)
	{
		Soomla.Store.StoreInventory.BuyItem("my_icecream_shop_coin_8000");
		respective.SetActive(false);
	}
	
	public void Coins15000(GameObject respective)
	{
		Soomla.Store.StoreInventory.BuyItem("my_icecream_shop_coin_15000");
		respective.SetActive(false);
	}
	
	public void Close(GameObject respective)
	{
		respective.SetActive(false);
		// Only Close clears PopActive; the buy methods leave it as it is.
		AppController.PopActive = false;
	}
	
	public void ShowPop(GameObject respective)
	{
		respective.SetActive(true);
	}
}

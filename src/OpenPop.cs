/*
 * For Type 0, a single new touch on this collider hides every parent object and shows respective.
 * NoAdsBtn and Close undo this by showing parent again and hiding respective. The coin methods and
 * ShowPop act on a parameter that shadows the respective field, so they leave parent alone.
 */
using UnityEngine;

public class OpenPop : MonoBehaviour {

	bool detected = false;
	public GameObject respective;
	public GameObject[] parent;
	public int Type;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount == 1)
		{
			
			var worldPos = Camera.main.ScreenToWorldPoint(Input.GetTouch (0).position);
			var touchPos = new Vector2(worldPos.x, worldPos.y);
			
			
			// The tap counts only when the collider that OverlapPoint finds at the touch is this
			// object's own.
			if(Input.GetTouch (0).phase == TouchPhase.Began && !detected && (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos)))
			{
				if(!detected && Type == 0)
				{
					for(int i = 0; i < parent.Length; i++)
					{
						parent[i].SetActive(false);
					}
					respective.SetActive(true);
				}
			}
			
			if(Input.GetTouch (0).phase == TouchPhase.Canceled || Input.GetTouch (0).phase == TouchPhase.Ended)
			{
				if(detected)
				{
					detected = false;
				}
			}
		}
	}
	
	public void NoAdsBtn()
	{
		// This only starts the purchase; InAppEvents applies it when the store reports it.
		Soomla.Store.StoreInventory.BuyItem("my_icecream_shop_no_ads");
		for(int i = 0; i < parent.Length; i++)
					{
						parent[i].SetActive(true);
					}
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
	
	public void Close()
	{
		for(int i = 0; i < parent.Length; i++)
		{
			parent[i].SetActive(true);
		}
		respective.SetActive(false);
		// Clearing PopActive is the one step that Close has and NoAdsBtn lacks.
		AppController.PopActive = false;
	}
	
	public void ShowPop(GameObject respective)
	{
		respective.SetActive(true);
	}
}

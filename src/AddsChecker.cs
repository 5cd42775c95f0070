using UnityEngine;

/// <summary>
/// Shows or hides the ad objects every frame from the saved no-ads flag, and mirrors it into
/// AppController.NoAds.
/// </summary>
public class AddsChecker : MonoBehaviour {
	
	public GameObject[] AdsObj;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The string must match exactly what InAppEvents writes after a no-ads purchase.
		if(Soomla.KeyValueStorage.GetValue("MyIceCreamShop") == "True"){
			for(int i =0; i < AdsObj.Length; i++){
				AdsObj[i].SetActive(false);
			}
			AppController.NoAds = true;
		}else{
			AppController.NoAds = false;
			for(int i =0; i < AdsObj.Length; i++){
				AdsObj[i].SetActive(true);
			}
		}
	}
}

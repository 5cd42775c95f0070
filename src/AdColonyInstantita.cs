/*
 * Keeps one object alive across scenes and polls two AppController flags each frame: CacheVideo
 * makes it call AdColony.Configure, and ShowVideo plays a video ad once the zone reports one
 * available.
 */
using UnityEngine;

public class ADCVideoZone 
{
	public ADCVideoZoneType zoneType;
	public string zoneId = string.Empty;
	
	
	public ADCVideoZone(string newZoneId,ADCVideoZoneType newVideoZoneType)
	{
		zoneId=newZoneId;
		zoneType=newVideoZoneType;
	}
	
	
}
public class AdColonyInstantita : MonoBehaviour
{
	
	
	
	
	// Use this for initialization
	void Start()
	{
		// This object survives scene loads so the polling in Update keeps running; setting
		// CacheVideo makes the first Update configure.
		DontDestroyOnLoad(gameObject);
		AppController.CacheVideo = true;
	
	}
	
	// Update is called once per frame
	void Update()
	{
		
		
		
		
		if (AppController.CacheVideo) {
			
			
			
			AdColony.Configure("3.0.3", "YOUR_ADCOLONY_APP_ID", "YOUR_ADCOLONY_ZONE_ID");
			AppController.CacheVideo =false;
			
		}
		
		
		
		if (AppController.ShowVideo) {
			
			if (AdColony.IsVideoAvailable ("YOUR_ADCOLONY_ZONE_ID")) {
				Debug.Log (gameObject.name + " triggered playing a video ad.");
				AdColony.ShowVideoAd ("YOUR_ADCOLONY_ZONE_ID");
				AppController.CacheVideo = true;
				AppController.ShowVideo =false;
			}
			
		}
		
		
	}
	
	
	
}

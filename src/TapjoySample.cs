using UnityEngine;

/// <summary>
/// Connects to Tapjoy on Android with the AppID and SecretKey set in the Inspector.
/// </summary>
public class TapjoySample : MonoBehaviour {
	
	public string AppID;
	public string SecretKey;
	void Start()
	{
		if (Application.platform == RuntimePlatform.Android){
			// Attaches this thread to the Java VM before the plugin makes JNI calls.
			AndroidJNI.AttachCurrentThread (); 
        }
		// Enable Tapjoy debug logging.
		TapjoyPlugin.EnableLogging(true);
		
		// Attempt a connect
        if (Application.platform == RuntimePlatform.Android)
			TapjoyPlugin.RequestTapjoyConnect (AppID, SecretKey);
		
		// GetTapPoints() is obsolete with the new API and is included for backwards compatibility.
		// Use GetUserBalance() in combination with the GetUpdatePoints event to keep track of balance.
		TapjoyPlugin.GetTapPoints();
		
		// Request a display ad
		TapjoyPlugin.GetDisplayAd();
	}
	
	/// <summary>
	/// Handlers are added in OnEnable so they are in place before Start sends the connect request,
	/// and again each time the object is enabled after OnDisable removed them.
	/// </summary>
	void OnEnable () 
	{
		Debug.Log("C#: Enabling and adding Tapjoy Events"); 
		
		// Add CallbackNotifier, delegate, and event handler for successful connect
		TapjoyPlugin.connectCallSucceeded += HandleTapjoyConnectSuccess;
		
		// Add CallbackNotifier, delegate, and event handler for failed connect
		TapjoyPlugin.connectCallFailed += HandleTapjoyConnectFailed;
	}
	
	/// <summary>
	/// Removes the handlers so a disabled object gets no Tapjoy callbacks.
	/// </summary>
	void OnDisable()
	{
		Debug.Log("C#: Disabling and removing Tapjoy Events");
		
		// Remove CallbackNotifier, delegate, and event handler for successful connect
		TapjoyPlugin.connectCallSucceeded -= HandleTapjoyConnectSuccess;
		
		// Remove CallbackNotifier, delegate, and event handler for failed connect
		TapjoyPlugin.connectCallFailed -= HandleTapjoyConnectFailed;
	}
	
	public void HandleTapjoyConnectSuccess()
	{
		Debug.Log("C#: HandleTapjoyConnectSuccess");	     	
	}
	
	public void HandleTapjoyConnectFailed()
	{
		Debug.Log("C#: HandleTapjoyConnectFailed");	
	}
}

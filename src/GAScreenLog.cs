using UnityEngine;

/// <summary>
/// Logs screenName to Google Analytics once when the scene starts.
/// </summary>
public class GAScreenLog : MonoBehaviour {

	public string screenName;
	// Use this for initialization
	void Start () {
	    // Skipped when no GoogleAnalytics instance exists, so scenes still run without it.
	    if(GoogleAnalytics.instance) {
	        GoogleAnalytics.instance.LogScreen(screenName);
	    }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

// Stand-in for the Google Analytics plug-in, an analytics service: no network; the one in the level
// is instance, kept across levels, and a logged screen is written to the console.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {
	public static GoogleAnalytics instance;

	void Awake () {
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void LogScreen(string title) {
		Debug.Log("GoogleAnalytics: screen " + title);
	}
}

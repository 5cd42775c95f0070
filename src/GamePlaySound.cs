using UnityEngine;

/// <summary>
/// The background music, kept across levels and started once; the copy in a later level destroys
/// itself while the music of an earlier one plays.
/// </summary>
public class GamePlaySound : MonoBehaviour {

	/// <summary>
	/// Cleared by btnNext and BacktoMain when they destroy the music, so it is rebuilt next time.
	/// </summary>
	public static bool AudioBegin = false;

	void Awake () {
		if (!AudioBegin) {
			AudioBegin = true;
			DontDestroyOnLoad(gameObject);
			if (AppController.isMusic) {
				GetComponent<AudioSource>().Play();
			}
		} else {
			Destroy(gameObject);
		}
	}
}

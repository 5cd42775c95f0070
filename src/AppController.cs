using UnityEngine;

/// <summary>
/// The game's shared state, read and written by the other scripts. It sits on an object kept across
/// levels whose AudioSource is the click sound.
/// </summary>
public class AppController : MonoBehaviour {

	public static int CustomerId, FlavorID, SelectedFlavorIndex, ItemsDone, Coins, mins, seconds;
	public static float timer;
	// The first customer is picked and the first hint hand shows.
	public static bool LoopStart = true, HandToActivate = true;
	public static bool AnimPlaying, PopActive, StartTimer, NoAds, PurchaseDone;
	public static bool isMusic = true;
	// BannerAdmob makes and shows the banner once a run; CBCache keeps one ad cached.
	public static bool adMobCall = true, adMobShow = true, CacheCB = true;
	public static bool InterstitialCall, InterstitialShow, ShowCB, CacheVideo, ShowVideo;
	static AudioSource click;

	void Awake () {
		DontDestroyOnLoad(gameObject);
		click = GetComponent<AudioSource>();
	}

	public static void ClickSound()
	{
		click.Play();
	}
}

// The levels that the scene files would hold, built in code with the Inspector fields the scripts
// read, and the touches with which a player plays them; the example and the tests share both.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Soomla;

/// <summary>
/// Level 0 holds the objects kept across levels, 1 the menu, 2 the balloon mini-game, 3 the
/// customer, 4 the flavours, 5 the blender, 6 the cone and 7 the serving.
/// </summary>
public static class Levels {
	/// <summary>
	/// The position in this array is the flavour index. ChooseFlavour gives button i the btnType i.
	/// Flavoured builds the bubble, stream and cone arrays in this same order, so all of them line
	/// up by index.
	/// </summary>
	public static string[] Flavours = { "Vanilla", "Chocolate", "Strawberry", "Mint", "Mango", "Blueberry" };
	// Flavours from this index on are locked until the mini-game unlocks them.
	public const int FirstLocked = 4;
	/// <summary>
	/// This is the length of one frame in seconds. Run counts frames by it, so Run(1) is about 50
	/// frames, since float sums of 0.02 may give one more.
	/// </summary>
	public const float Step = 0.02f;
	/// <summary>
	/// A later object with the same name replaces the earlier entry. For example, the Next of level
	/// 5 replaces the Next of level 4. Entries of destroyed objects are never removed.
	/// </summary>
	static Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

	/// <summary>
	/// The object last built under that name.
	/// </summary>
	public static GameObject Get(string name) => named[name];

	/// <summary>
	/// Starts the game on level 0, then opens the level asked for.
	/// </summary>
	public static void Open(int level) {
		// This must be set before the first load, because the frame that switches levels calls
		// LoadScene to build the new level.
		Engine.LoadScene = Build;
		// AppController and the analytics object call DontDestroyOnLoad in their Awake, which runs
		// during these frames, so they survive the switch to the level asked for.
		Load(0);
		Load(level);
	}

	/// <summary>
	/// Loads the level and runs until the objects that its scripts show at start have started too.
	/// </summary>
	public static void Load(int level) {
		// LoadLevel only records the level. The first frame of Run destroys every object not kept
		// and then calls Build.
		Application.LoadLevel(level);
		// The first frame switches levels and builds the new objects. The second runs their Awake,
		// Start and Update. The third reaches objects those scripts activated.
		Run(Step * 3);
	}

	public static void Run(float seconds) {
		// This runs frames of Step until seconds is reached. A value of 0 or less runs no frame.
		for (float t = 0; t < seconds; t += Step) Engine.Frame(Step);
	}

	static void Touch(GameObject at, TouchPhase phase) {
		// The touch is set before the frame, so every Update in that frame sees it at the object's
		// position.
		Input.SetTouch(at.transform.position, phase);
		Engine.Frame(Step);
	}

	/// <summary>
	/// A finger goes down on the object and stays there.
	/// </summary>
	public static void Press(GameObject target) {
		Touch(target, TouchPhase.Began);
		// The touch is left as Moved after the Began frame, so later frames see a finger held on
		// the object until Release.
		Input.SetTouch(target.transform.position, TouchPhase.Moved);
	}

	public static void Release(GameObject at) {
		Touch(at, TouchPhase.Ended);
		// After the one Ended frame the touch is removed, and one more frame runs with no finger
		// down.
		Input.ClearTouches();
		Engine.Frame(Step);
	}

	public static void Tap(GameObject target) {
		Press(target);
		Release(target);
	}

	public static void Drag(GameObject item, GameObject onto) {
		Press(item);
		// One Moved frame at the target's position comes before Ended is sent there.
		Touch(onto, TouchPhase.Moved);
		Release(onto);
	}

	public static void Build(int level) {
		// A level outside 0 to 7 builds nothing.
		switch (level) {
			case 0: Kept(); break;
			case 1: Menu(); break;
			case 2: MiniGame(); break;
			case 3: Customer(); break;
			case 4: ChooseFlavour(); break;
			case 5: Blend(); break;
			case 6: Pour(); break;
			case 7: Serve(); break;
		}
	}

	/// <summary>
	/// This makes a named object at (x, y) and registers it for Get. A box above 0 gives it a
	/// square Collider2D, which taps find, and a Renderer of the same size.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null, bool active = true, float box = 0) {
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		if (parent != null) g.transform.parent = parent.transform;
		// A child made inactive stays unseen even when its parent is active.
		g.SetActive(active);
		if (box > 0) {
			g.AddComponent<Collider2D>().size = new Vector2(box, box);
			g.AddComponent<Renderer>().size = new Vector2(box, box);
		}
		named[name] = g;
		return g;
	}

	static GameObject Sounding(string name, float x = 0, float y = 0, GameObject parent = null, bool active = true, float box = 0) {
		var g = Obj(name, x, y, parent, active, box);
		g.AddComponent<AudioSource>();
		return g;
	}

	/// <summary>
	/// This builds a button with a 1-by-1 box and a sound that opens the given level.
	/// </summary>
	static btnNext Next(string name, int level, float x, float y, GameObject parent = null, bool active = true) {
		var button = Sounding(name, x, y, parent, active, 1).AddComponent<btnNext>();
		button.lvlNumber = level;
		return button;
	}

	/// <summary>
	/// This builds one inactive object per flavour, named prefix plus flavour (for example
	/// BubbleVanilla), in Flavours order.
	/// </summary>
	static GameObject[] Flavoured(string prefix, GameObject parent) =>
		Flavours.Select(f => Obj(prefix + f, parent: parent, active: false)).ToArray();

	/// <summary>
	/// This builds seven inactive customers, Customer0 to Customer6, each with an Animator.
	/// </summary>
	static GameObject[] Customers() =>
		Enumerable.Range(0, 7).Select(i => { var c = Obj("Customer" + i, active: false); c.AddComponent<Animator>(); return c; }).ToArray();

	static GameObject Text(string name, float x, float y, int timerType) {
		var g = Obj(name, x, y);
		g.AddComponent<Text>();
		// The coin text uses Type 2. The clock uses 1 in the customer level and 0 in the later
		// ones.
		g.AddComponent<Timer>().Type = timerType;
		return g;
	}

	// Every play level has the music, the clock and the coins.
	static void Play(int clockType) {
		Sounding("GamePlaySound").AddComponent<GamePlaySound>();
		Text("Clock", 0, 4.5f, clockType);
		Text("CoinText", 6, 4.5f, 2);
	}

	static void Kept() {
		// Its AudioSource is the click sound that AppController.ClickSound plays.
		Sounding("AppController").AddComponent<AppController>();
		Obj("InterstAdmob").AddComponent<InterstAdmob>();
		Obj("BannerAdmob").AddComponent<BannerAdmob>();
		Obj("CBCache").AddComponent<CBCache>();
		Obj("AdColony").AddComponent<AdColonyInstantita>();
		Obj("Soomla").AddComponent<InitializeSoomla>();
		Obj("InAppEvents").AddComponent<InAppEvents>();
		var tapjoy = Obj("Tapjoy").AddComponent<TapjoySample>();
		// Both the app id and the secret key are non-empty, so the Tapjoy connect succeeds in this
		// example.
		tapjoy.AppID = "example-app-id";
		tapjoy.SecretKey = "example-secret-key";
		Obj("GoogleAnalytics").AddComponent<GoogleAnalytics>();
	}

	static void Menu() {
		Obj("MenuScreen").AddComponent<GAScreenLog>().screenName = "Menu";
		// Play opens level 3, the customer.
		var play = Next("Play", 3, 0, -2);
		play.btnType = 1;
		play.Off = Obj("Loading", active: false);
		var shop = Obj("Shop", 4, -2, box: 1).AddComponent<OpenPop>();
		shop.respective = Obj("ShopPop", active: false);
		shop.parent = new[] { play.gameObject, shop.gameObject };
		Obj("BuyButtons", parent: shop.respective).AddComponent<BuyBtn>();
		Obj("Ads").AddComponent<AddsChecker>().AdsObj = new[] { Obj("NoAdsOffer", -4, -2) };
		Obj("NoAdsThanks").AddComponent<StartAnim>().Anim = Obj("ThanksAnim", active: false);
		// The menu builds its own coin text, since Play is not called here.
		Text("CoinText", 6, 4.5f, 2);
	}

	static void MiniGame() {
		var prefabs = Obj("Prefabs", active: false);
		var spawner = Obj("Spawner").AddComponent<Instantiate>();
		spawner.Type = 1;
		// The six balloon templates sit under the inactive Prefabs object, so they do not run
		// themselves and only the copies that Instantiate makes move.
		spawner.Balloons = Enumerable.Range(0, 6).Select(i => {
			var balloon = Obj("Balloon" + i, parent: prefabs, box: 1).AddComponent<Balloon>();
			balloon.speed = 2;
			// After ten pops the balloons unlock the selected flavour.
			balloon.ScoreToUnlock = 10;
			return balloon.gameObject;
		}).ToArray();
		var score = Obj("Score", 0, 4.5f);
		score.AddComponent<Text>();
		score.AddComponent<ScoreText>().ScoreObj = score;
		Obj("Retry", -7, -4, box: 1).AddComponent<MiniGamePopUp>().btnType = 0;
		Obj("Back", 7, -4, box: 1).AddComponent<MiniGamePopUp>().btnType = 1;
		Obj("Video").AddComponent<ShowVideo>();
	}

	static void Customer() {
		Play(1);
		Obj("CustomerScreen").AddComponent<GAScreenLog>().screenName = "Customer";
		var thought = Obj("Thought", active: false);
		var bubble = Flavoured("Bubble", thought);
		// Make opens level 4 and starts hidden.
		var make = Next("Make", 4, 5, -3, active: false).gameObject;
		var customers = Customers();
		// Every customer gets the same bubbles, thought object and Make button, so the one chosen
		// shows its order through these shared objects.
		foreach (var c in customers) {
			var order = c.AddComponent<FlavorSelect>();
			order.Type = 1;
			order.flavors = bubble;
			order.Taught = thought;
			order.Make = make;
		}
		Obj("CustomerSelect").AddComponent<CustomerSelect>().Customers = customers;
		// Back from the menu, the customer still waiting is shown.
		Obj("ShownCustomer").AddComponent<ActivateCustomer>().Customer = customers;
		Obj("Interstitial").AddComponent<ShowAds>();
		// Home returns to level 1, the menu.
		Obj("Home", -7, 4, box: 1).AddComponent<BacktoMain>().lvlNumber = 1;
	}

	static void ChooseFlavour() {
		Play(0);
		var main = Obj("MainPop");
		var next = Next("Next", 5, 6, -4, active: false).gameObject;
		var miniGamePop = Obj("MiniGamePop", active: false);
		// This button is a child of the inactive pop-up, so it can only be tapped once that pop-up
		// is shown.
		Next("PlayMiniGame", 2, 0, -2, miniGamePop).toStopSound = true;
		var coinsPop = Obj("CoinsPop", active: false);
		for (int i = 0; i < Flavours.Length; i++) {
			// The buttons sit 2 apart from x = -5, at -5, -3, -1, 1, 3 and 5. Their 1.5 boxes do
			// not overlap, so a tap hits only one.
			var button = Obj(Flavours[i], -5 + 2 * i, 0, main, box: 1.5f).AddComponent<FlavorSelection>();
			button.btnType = i;
			// With FirstLocked set to 4, Mango (4) and Blueberry (5) start locked, and their Lock
			// objects show.
			button.isLocked = i >= FirstLocked;
			button.Locked = Obj("Lock" + i, parent: button.gameObject, active: button.isLocked);
			button.MiniGamePop = miniGamePop;
			button.CoinsPop = coinsPop;
			button.BtnNext = next;
			button.MainPop = main;
		}
	}

	static void Blend() {
		Play(0);
		var blender = Obj("Blender", 0, -1);
		// The blender gets 2-by-2 bounds around (0, -1) but no collider, so a tap never finds it.
		blender.AddComponent<Renderer>().size = new Vector2(2, 2);
		var cap = Sounding("Cap", 0, 0.5f);
		cap.AddComponent<Animator>();
		var capEvents = cap.AddComponent<EndAnimEvent>();
		capEvents.Type = 1;
		capEvents.ItemsinBlender = Obj("ItemsInBlender", 0, -1);
		capEvents.FlavorInBlenderAnim = Obj("FlavorInBlenderAnim", active: false);
		capEvents.FlavorInBlender = Obj("FlavorInBlender", active: false);
		capEvents.btnNext = Next("Next", 6, 6, -4, active: false).gameObject;
		var button = Sounding("BlenderButton", 4, -3, active: false, box: 1);
		button.AddComponent<Animator>();
		button.AddComponent<BlenderButton>().BlenderCap = cap;
		var blenderHand = Obj("BlenderHand", 0, 1, active: false);
		var hints = Obj("Hints").AddComponent<HandToActivate>();
		hints.Hands = new GameObject[5];
		hints.Parent = new GameObject[5];
		// This builds five items at x = -4, -2, 0, 2 and 4 along y = 3. Each has its hint hand
		// just below at y = 2.
		for (int i = 0; i < 5; i++) {
			hints.Parent[i] = Sounding("Item" + i, -4 + 2 * i, 3, box: 1);
			hints.Hands[i] = Obj("Hand" + i, -4 + 2 * i, 2, active: false);
			var item = hints.Parent[i].AddComponent<ObjectsToDrop>();
			item.AnimObject = Obj("Drop" + i, active: false);
			// The end of each drop's animation leads to the shared blender button.
			item.AnimObject.AddComponent<EndAnimEvent>().BlenderButtonAnim = button;
			item.ObjectToCollide = blender;
			item.BlenderHand = blenderHand;
			item.RespectiveHand = hints.Hands[i];
		}
	}

	static void Pour() {
		Play(0);
		var lever = Sounding("Lever", -3, 0, box: 1.5f);
		lever.AddComponent<Animator>();
		var pour = lever.AddComponent<LeverBtn>();
		// The streams have no parent.
		pour.flavors = Flavoured("Stream", null);
		pour.RespectiveHand = Obj("LeverHand", active: false);
		var cone = Sounding("Cone", 0, -2);
		cone.AddComponent<Animator>();
		// Next opens level 7.
		cone.AddComponent<FlavorInConeAnim>().btnNext = Next("Next", 7, 6, -4, active: false).gameObject;
		Obj("ConeFlavours").AddComponent<ActivateSelectedFlavor>().flavors = Flavoured("Cone", null);
	}

	static void Serve() {
		Play(0);
		// The customers are built anew for this level.
		Obj("ShownCustomer").AddComponent<ActivateCustomer>().Customer = Customers();
		var serve = Obj("Serve");
		serve.AddComponent<Animator>();
		serve.AddComponent<AnimController>();
		var judge = Obj("Judge").AddComponent<CheckOrder>();
		judge.RightOrder = Obj("Right", active: false);
		judge.WrongOrder = Obj("Wrong", active: false);
		judge.Coins = Obj("CoinsEarned", active: false);
		// Get returns the CoinText that Play built just above, because it is the newest object of
		// that name.
		judge.Tex = Get("CoinText");
		Obj("Chartboost").AddComponent<CBInterstitial>();
	}
}

/*
 * Plays the game's scenes as the player does, through the Levels helpers, and checks what is shown
 * afterwards. Each fact begins with fresh statics and an empty console from GameTest, so it sets
 * AppController fields or PlayerPrefs first. It then opens a scene, taps, drags, presses or runs
 * time, and checks active objects, label texts and AppController fields.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Levels;

/// <summary>
/// A customer's round, level by level, and the balloon mini-game, played as the player does.
/// </summary>
public class RoundTests : GameTest {

	/// <summary>
	/// Reads the Text component of the object that Get finds by name; the clock, coin and score
	/// labels are checked this way.
	/// </summary>
	static string Text(string name) => Get(name).GetComponent<Text>().text;

	/// <summary>
	/// Indices of the active objects among Customer0 to Customer6; a round should leave exactly one
	/// shown.
	/// </summary>
	static int[] ShownCustomers() => Enumerable.Range(0, 7).Where(i => Get("Customer" + i).activeSelf).ToArray();

	[Fact]
	public void CustomerArrivesAndOrders() {
		// A fixed seed makes the customer picked on arrival repeat from run to run.
		UnityEngine.Random.InitState(3);
		Open(3);
		var customer = Get("Customer" + AppController.CustomerId);
		Assert.Equal(new[] { AppController.CustomerId }, ShownCustomers());
		Assert.True(customer.GetComponent<FlavorSelect>().flavors[AppController.FlavorID].activeSelf);
		Assert.False(Get("Make").activeSelf);
		// The thought bubble and the Make button wait for the customer's arrival animation to
		// report CustomerAnimEnd.
		customer.SendMessage("CustomerAnimEnd");
		Assert.True(Get("Thought").activeSelf && Get("Make").activeSelf);
		// Without LoopStart no new customer is picked: the waiting one is shown again.
		int waiting = AppController.CustomerId;
		Load(3);
		Assert.Equal(new[] { waiting }, ShownCustomers());
		Load(7);
		Assert.Equal(new[] { waiting }, ShownCustomers());
		// Each new round picks from all seven: customers 0 to 5 get 15% each, customer 6 10%.
		var seen = new int[7];
		// Over 200 rounds a 15% customer expects about 30 picks and customer 6 about 20, so the
		// range 10 to 45 allows for chance but fails a customer picked never or far too often.
		for (int round = 0; round < 200; round++) {
			// Set again before every Load so that each load counts as a new round.
			AppController.LoopStart = true;
			Load(3);
			seen[AppController.CustomerId]++;
		}
		Assert.All(seen, n => Assert.InRange(n, 10, 45));
	}

	[Fact]
	public void AnUnlockedFlavourIsChosenAndALockedOneOpensTheMiniGame() {
		Open(4);
		// Mint, index 3, is unlocked from the start, so the tap selects it, shows Next and starts
		// the AudioSource on AppController.
		Tap(Get("Mint"));
		Assert.Equal(3, AppController.SelectedFlavorIndex);
		Assert.True(Get("Next").activeSelf);
		Assert.True(Get("AppController").GetComponent<AudioSource>().isPlaying);
		// Mango, index 4, is locked: the tap still records the index but opens the mini-game and
		// coin pop-ups in place of the main one.
		Tap(Get("Mango"));
		Assert.Equal(4, AppController.SelectedFlavorIndex);
		Assert.True(AppController.PopActive && Get("MiniGamePop").activeSelf && Get("CoinsPop").activeSelf);
		Assert.False(Get("MainPop").activeSelf);
	}

	[Fact]
	public void TapsThatDoNotCount() {
		Open(4);
		// This touch, given 2 as its last argument, runs for one Step and is then cleared; the
		// checks below show that it selected nothing.
		Input.SetTouch(Get("Mint").transform.position, TouchPhase.Began, 2);
		Run(Step);
		Input.ClearTouches();
		// With a pop-up marked active, even a plain tap is ignored, so the selection stays 0 and
		// Next stays hidden.
		AppController.PopActive = true;
		Tap(Get("Mint"));
		Assert.Equal(0, AppController.SelectedFlavorIndex);
		Assert.False(Get("Next").activeSelf);
	}

	[Fact]
	public void ALockedFlavourOrderedOpensThePopUpAtOnceUnlessUnlocked() {
		// An order for flavour 5 while it is locked opens the pop-up as soon as the scene opens
		// and preselects 5.
		AppController.FlavorID = 5;
		Open(4);
		Assert.True(AppController.PopActive && Get("MiniGamePop").activeSelf);
		Assert.Equal(5, AppController.SelectedFlavorIndex);
		AppController.PopActive = false;
		// Storing "b" under the flavour's index marks it unlocked, the same value the balloon game
		// stores for Mango below.
		PlayerPrefs.SetString("5", "b");
		Load(4);
		Assert.False(AppController.PopActive || Get("Lock5").activeSelf);
		Tap(Get("Blueberry"));
		Assert.True(Get("Next").activeSelf);
	}

	[Fact]
	public void FiveIngredientsInTheBlenderMakeTheFlavour() {
		Open(5);
		// Items 0 to 4 go in order; Hand i shows while item i is due, and the blender button stays
		// hidden until the fifth lands.
		for (int i = 0; i < 5; i++) {
			Assert.True(Get("Hand" + i).activeSelf);
			Assert.False(Get("BlenderButton").activeSelf);
			Drag(Get("Item" + i), Get("Blender"));
			Assert.False(Get("Item" + i).activeSelf);
			Assert.True(Get("Drop" + i).activeSelf && Get("BlenderHand").activeSelf == false);
			if (i < 4) {
				// While an ingredient drops, the next one can't be picked up.
				Drag(Get("Item" + (i + 1)), Get("Blender"));
				Assert.True(Get("Item" + (i + 1)).activeSelf);
			}
			// Ending the drop animation and running one Step lets the next item be taken.
			Get("Drop" + i).SendMessage("EndAnim");
			Run(Step);
		}
		Assert.True(Get("BlenderButton").activeSelf);
		// The cap's animator waits at speed 0 until the blender button sets it to 1.
		Assert.Equal(0, Get("Cap").GetComponent<Animator>().speed);
		Tap(Get("BlenderButton"));
		Assert.Equal(1, Get("Cap").GetComponent<Animator>().speed);
		Assert.False(Get("BlenderButton").activeSelf);
		// The cap animation's end event swaps the items for the blending animation.
		Get("Cap").SendMessage("BlenderCapAnim");
		Assert.True(Get("FlavorInBlenderAnim").activeSelf);
		Assert.False(Get("ItemsInBlender").activeSelf);
		// Next appears about five seconds into blending: not at 4.9 s, but by 5.1 s.
		Run(4.9f);
		Assert.False(Get("Next").activeSelf);
		Run(0.2f);
		Assert.True(Get("Next").activeSelf && Get("FlavorInBlender").activeSelf);
	}

	[Fact]
	public void AnIngredientDroppedBesideTheBlenderSnapsBack() {
		Open(5);
		// Dropped on the clock, item 2 returns to its start at (0, 3, 0) and no drop animation
		// begins.
		Drag(Get("Item2"), Get("Clock"));
		Assert.True(Get("Item2").activeSelf);
		Assert.Equal(new Vector3(0, 3, 0), Get("Item2").transform.position);
		Assert.False(AppController.AnimPlaying);
	}

	[Fact]
	public void HoldingTheLeverPoursTheChosenFlavour() {
		// Index 2 is strawberry, so the Strawberry cone and stream are the ones used.
		AppController.SelectedFlavorIndex = 2;
		Open(6);
		var lever = Get("Lever");
		var cone = Get("Cone").GetComponent<Animator>();
		Assert.True(Get("ConeStrawberry").activeSelf);
		Assert.Equal(0, cone.speed);
		// After the lever is held for a second, the stream runs, the lever's Start float is 1 and
		// the cone animator moves.
		Press(lever);
		Run(1);
		Assert.True(Get("StreamStrawberry").activeSelf && LeverBtn.ToppingStart);
		Assert.Equal(1, lever.GetComponent<Animator>().GetFloat("Start"));
		Assert.Equal(1, cone.speed);
		// Next appears once the cone animation reports AnimEnd, here while the lever is still
		// held.
		Get("Cone").SendMessage("AnimEnd");
		Assert.True(Get("Next").activeSelf);
		// Releasing stops the stream, clears ToppingStart and sets Start to -1.
		Release(lever);
		Assert.False(Get("StreamStrawberry").activeSelf || LeverBtn.ToppingStart);
		Assert.Equal(-1, lever.GetComponent<Animator>().GetFloat("Start"));
	}

	[Fact]
	public void TheRightFlavourEarnsACoinAndTheNextCustomerComes() {
		// The served flavour matches the order; ItemsDone starts at 3 so that its reset can be
		// seen.
		AppController.FlavorID = AppController.SelectedFlavorIndex = 1;
		AppController.LoopStart = false;
		AppController.ItemsDone = 3;
		Open(7);
		// After the serve animation, the Right mark and a coin come about one second later, and
		// after another 1.1 s scene 3 loads with one new customer.
		Get("Serve").SendMessage("AnimEnd");
		Run(0.9f);
		Assert.False(Get("Right").activeSelf);
		Run(0.2f);
		Assert.True(Get("Right").activeSelf && Get("CoinsEarned").activeSelf);
		Assert.Equal(1, AppController.Coins);
		Assert.Equal("1", Text("CoinText"));
		Run(1.1f);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, AppController.ItemsDone);
		Assert.False(AppController.LoopStart);
		Assert.Single(ShownCustomers());
	}

	[Fact]
	public void AnotherFlavourCostsACoin() {
		// Flavour 2 served for order 1 shows Wrong and takes coins from 0 to -1, so the count can
		// go below zero.
		AppController.FlavorID = 1;
		AppController.SelectedFlavorIndex = 2;
		Open(7);
		Get("Serve").SendMessage("AnimEnd");
		Run(1.1f);
		Assert.True(Get("Wrong").activeSelf);
		Assert.False(Get("Right").activeSelf);
		Assert.Equal(-1, AppController.Coins);
		Assert.Equal("-1", Text("CoinText"));
	}

	[Fact]
	public void TheClockRestartsAndCountsMinutesOfSixtySeconds() {
		// The stored mins is not carried over: the clock counts from zero, while the coin label
		// shows the stored 7.
		AppController.mins = 4;
		AppController.Coins = 7;
		Open(3);
		// At 59.4 s the label reads 0:59; one second later it rolls over to 1:0, with the seconds
		// not padded.
		Run(59.4f);
		Assert.Equal("0:59", Text("Clock"));
		Run(1);
		Assert.Equal("1:0", Text("Clock"));
		Assert.Equal("7", Text("CoinText"));
	}

	[Fact]
	public void LevelButtonsCarryTheMusicUntilOneStopsIt() {
		UnityEngine.Random.InitState(3);
		Open(1);
		// Play shows the loading screen, plays its own sound and starts the GamePlaySound music
		// object.
		Tap(Get("Play"));
		Assert.True(Get("Loading").activeSelf && Get("Play").GetComponent<AudioSource>().isPlaying);
		var music = GameObject.Find("GamePlaySound");
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
		Get("Customer" + AppController.CustomerId).SendMessage("CustomerAnimEnd");
		Tap(Get("Make"));
		// From scene 3 to scene 4 the same music object carries over, and there is exactly one of
		// it.
		Assert.Equal(4, Application.loadedLevel);
		Assert.Same(music, GameObject.Find("GamePlaySound"));
		Assert.Single(Engine.objects, g => g.name == "GamePlaySound");
		// The locked Mango and then PlayMiniGame load scene 2, where the music object is gone and
		// AudioBegin is cleared.
		Tap(Get("Mango"));
		Tap(Get("PlayMiniGame"));
		Assert.Equal(2, Application.loadedLevel);
		Assert.Null(GameObject.Find("GamePlaySound"));
		Assert.False(GamePlaySound.AudioBegin);
	}

	[Fact]
	public void BacktoMainStopsTheMusicAndOpensTheMenu() {
		Open(3);
		Tap(Get("Home"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.Null(GameObject.Find("GamePlaySound"));
		Assert.False(GamePlaySound.AudioBegin);
	}

	[Fact]
	public void TheMiniGamePopUpRetriesOrBringsANewCustomer() {
		// Retry reloads scene 2 with a new Spawner. Back, with a pop-up marked active, goes to
		// scene 3, starts the timer, clears PopActive and LoopStart, and shows one customer.
		Open(2);
		var spawner = Get("Spawner");
		Tap(Get("Retry"));
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotSame(spawner, Get("Spawner"));
		AppController.PopActive = true;
		Tap(Get("Back"));
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(AppController.StartTimer);
		Assert.False(AppController.PopActive || AppController.LoopStart);
		Assert.Single(ShownCustomers());
	}

	/// <summary>
	/// Instantiated copies carry Unity's "(Clone)" name suffix, which is how the balloons are told
	/// apart.
	/// </summary>
	static GameObject[] Balloons() => Engine.objects.Where(g => g.name.EndsWith("(Clone)")).ToArray();

	[Fact]
	public void PoppedBalloonsRaiseTheScoreAndUnlockTheFlavour() {
		// With TotalScore at 8, the first balloon at 0.8 s brings the score to 9. The second
		// stores "b" under Mango's index 4 and resets TotalScore to 0.
		AppController.SelectedFlavorIndex = 4;
		PlayerPrefs.SetInt("TotalScore", 8);
		Open(2);
		Run(0.8f);
		var balloon = Balloons().Single();
		Tap(balloon);
		// A destroyed GameObject compares as false through Unity's bool conversion.
		Assert.False(balloon);
		Assert.Equal("9", Text("Score"));
		Run(0.8f);
		Tap(Balloons().Single());
		Assert.Equal(0, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal("b", PlayerPrefs.GetString("4"));
		Load(4);
		Tap(Get("Mango"));
		Assert.False(AppController.PopActive);
		Assert.True(Get("Next").activeSelf);
	}

	[Fact]
	public void BalloonsComeEveryThreeQuarterSecondsAndRiseOffTheScreen() {
		// Balloons come every 0.75 s, so 1.6 s gives two. By 6 s the first has risen off screen
		// and been destroyed, while the second is still there.
		Open(2);
		Run(1.6f);
		var balloons = Balloons();
		Assert.Equal(2, balloons.Length);
		Assert.True(balloons[0].transform.position.y > -5);
		Run(4.4f);
		Assert.False(balloons[0]);
		Assert.True(balloons[1]);
	}
}

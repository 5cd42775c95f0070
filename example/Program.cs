// The start: does the engine's part on the stand-in and plays one customer's round as a player
// would, printing what the player sees. Arguments: the flavour index to choose (default: the one
// ordered) and a seed for Random.InitState.
using System;
using UnityEngine;
using UnityEngine.UI;
using static Levels;

static class Program {

	static void Say(string what) =>
		Console.WriteLine("== " + what + "   [coins " + AppController.Coins + ", clock " + Get("Clock").GetComponent<Text>().text + "]");

	static void Main(string[] args) {
		UnityEngine.Random.InitState(args.Length > 1 ? int.Parse(args[1]) : 1);
		Open(1);
		Console.WriteLine("== menu");
		Tap(Get("Play"));
		Run(1);
		// The customer's walk-in animation ends.
		Get("Customer" + AppController.CustomerId).SendMessage("CustomerAnimEnd");
		Run(0.5f);
		Say("customer " + AppController.CustomerId + " orders " + Flavours[AppController.FlavorID]);
		int choice = args.Length > 0 ? int.Parse(args[0]) : AppController.FlavorID;
		Tap(Get("Make"));
		if (!AppController.PopActive) Tap(Get(Flavours[choice]));
		if (AppController.PopActive) {
			Say(Flavours[AppController.SelectedFlavorIndex] + " is locked: the mini-game pop-up opens");
			return;
		}
		Say("chosen " + Flavours[AppController.SelectedFlavorIndex]);
		Tap(Get("Next"));
		for (int i = 0; i < 5; i++) {
			Drag(Get("Item" + i), Get("Blender"));
			Run(0.5f);
			Get("Drop" + i).SendMessage("EndAnim");
		}
		Tap(Get("BlenderButton"));
		Run(1);
		Get("Cap").SendMessage("BlenderCapAnim");
		Run(5.5f);
		Say("blended");
		Tap(Get("Next"));
		Press(Get("Lever"));
		Run(2);
		// The cone is full.
		Get("Cone").SendMessage("AnimEnd");
		Release(Get("Lever"));
		Say("cone poured");
		Tap(Get("Next"));
		// The serving animation ends.
		Get("Serve").SendMessage("AnimEnd");
		Run(1.5f);
		Say(Get("Right").activeSelf ? "right order" : "wrong order");
		Run(1.5f);
		Get("Customer" + AppController.CustomerId).SendMessage("CustomerAnimEnd");
		Run(0.5f);
		Say("next customer " + AppController.CustomerId + " orders " + Flavours[AppController.FlavorID]);
	}
}

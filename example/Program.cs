// Does Unity's part for the game's opening scene: builds its objects as blank placeholders with
// the game's scripts, runs a few simulated seconds, answers the device's installed-app check and
// presses the first promotion. Everything the scripts do is printed as it happens.
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Console.WriteLine("== Opening scene starts");
		Host.StartScene("MainMenu");

		GoogleAnalyticsV3 tracker = new GameObject("GoogleAnalytics").AddComponent<GoogleAnalyticsV3>();
		// Host.Add keeps the object inactive while the callback fills in the fields, so GSSdk's
		// Awake runs afterwards with the tracker and ids already set.
		Host.Add<GSSdk>(new GameObject("GSSdk"), sdk =>
		{
			sdk.googleAnalytics = tracker;
			sdk.gPAnalyticsTrackingCode = "UA-0000000-1";
			sdk.gpAdmobInterstitialID = "admob-interstitial";
			sdk.gpChartboostID = "chartboost-app";
			sdk.adSequences = new[]
			{
				new AdSequence { adSequence = new[] { AdNetwork.CHARTBOOST, AdNetwork.EMPTY }, skipFirst = true },
				new AdSequence { adSequence = new[] { AdNetwork.ADMOBINTERSTITIAL } },
			};
		});
		Host.Add<AdsController>(new GameObject("AdsController"), ads =>
		{
			ads.GoogleAnalytics = tracker;
			ads.CbAndLBIntstlScene = "MainMenu";
			ads.HeyzapAndAdmobScene = "FinalScene";
			ads.LeadboltAlertScene = "Surgery";
			ads.GPAdmobBanner = "admob-banner";
			ads.GPAdmobIntstl = "admob-interstitial";
			ads.GPLbIntstl = "leadbolt-interstitial";
		});
		foreach (string panel in new[] { "AdFirst", "AdSecond", "AdThird" })
			new GameObject(panel).transform.position = new Vector3(0, -22, 0);
		GameObject promotion = new GameObject("Promotion");
		AdsScript adsScript = promotion.AddComponent<AdsScript>();
		// Host.Press("AdFirst", 1) later finds this button by its object's name and sends
		// AdClicked, with the value 1, to the scripts on Promotion.
		tk2dButton button = GameObject.Find("AdFirst").AddComponent<tk2dButton>();
		button.targetObject = promotion;
		button.messageName = "AdClicked";
		new GameObject("Locks").AddComponent<LockInApps>();
		new GameObject("Music").AddComponent<BgSoundController>();
		new GameObject("main").AddComponent<main>();
		// Wait(2) steps ceil(2 / 0.02 - 0.0001) = 100 frames, and Start for every script runs in
		// the first of them.
		Host.Wait(2);

		Console.WriteLine("== Locks written");
		foreach (string group in new[] { "STETHOSCOP", "MASK", "CLOTH", "HAT" })
			Console.WriteLine(group + " items 1 and 2 locked: " + PlayerPrefsX.GetBool(group + "_1_LOCKED") + ", " + PlayerPrefsX.GetBool(group + "_2_LOCKED"));

		Console.WriteLine("== The device answers: the first promoted app is not installed");
		// Calls AppInstalledTest, with the string "false", on Promotion's scripts, and
		// Debug.LogError reports it if none of them has that method.
		promotion.SendMessage("AppInstalledTest", "false");
		Host.Wait(1);
		Console.WriteLine("AdFirst panel at " + GameObject.Find("AdFirst").transform.position);

		Console.WriteLine("== The first promotion is pressed");
		Host.Press("AdFirst", 1);
		Host.Wait(1);
		Console.WriteLine("AdFirst panel at " + GameObject.Find("AdFirst").transform.position);

		Console.WriteLine("== The game moves on and shows its first sequence");
		// Sequence 0 is asked for twice, so the second call runs with the Count and isFirst that
		// the first call left.
		GSSdk.Instance.ShowSequence(0);
		GSSdk.Instance.ShowSequence(0);
	}
}

/*
 * Drives AdsController through repeated scene starts and compares what it prints on its first
 * frame with the rotation expected for each kind of scene. Visit makes the scene and the tracker,
 * clears the output, adds the controller with its three scene names and three network ids, and
 * steps one frame, so each returned array holds only the controller's own lines. The tests then
 * match or count these lines across visits in a row, and the last test also calls the static
 * manual methods.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdsControllerTests
{
	// Starts a scene of that name holding an AdsController, and returns what its start printed.
	static string[] Visit(string scene, string first = "First", string last = "Last", string alert = "Alert")
	{
		Host.StartScene(scene);
		GoogleAnalyticsV3 tracker = Scene.Make("GoogleAnalytics").AddComponent<GoogleAnalyticsV3>();
		Host.Output.Clear();
		Scene.Add<AdsController>("Ads", a =>
		{
			a.GoogleAnalytics = tracker;
			a.CbAndLBIntstlScene = first;
			a.HeyzapAndAdmobScene = last;
			a.LeadboltAlertScene = alert;
			a.GPAdmobIntstl = "gp-interstitial";
			a.GPLbIntstl = "lb-interstitial";
			a.GPLbAlert = "lb-alert";
		});
		Host.Step();
		return Host.Output.ToArray();
	}

	[Fact]
	public void FirstAdsSceneRotatesNothingLeadboltChartboostAndNetworksStartOnce()
	{
		Scene.Fresh();
		string[] visit1 = Visit("First");
		Assert.Contains("Heyzap: start YOUR_HEYZAP_PUBLISHER_ID", visit1);
		Assert.Contains("AdMob: load interstitial gp-interstitial", visit1);
		Assert.DoesNotContain("Leadbolt: load ad lb-interstitial", visit1);

		// Later visits print one line each, so the networks do not start again, and the shows
		// cycle Leadbolt, Chartboost, nothing, then Leadbolt once more.
		Assert.Equal(new[] { "Leadbolt: load ad lb-interstitial" }, Visit("First"));
		Assert.Equal(new[] { "Chartboost: show interstitial Default" }, Visit("First"));
		Assert.Empty(Visit("First"));
		Assert.Equal(new[] { "Leadbolt: load ad lb-interstitial" }, Visit("First"));
	}

	[Fact]
	public void LastAdsSceneRotatesNothingHeyzapAdmobAndTheAlertSceneShowsTheAlert()
	{
		Scene.Fresh();
		// The lines of this first visit are not checked; after it, AdMob loads and Heyzap shows,
		// then AdMob shows, then nothing is printed.
		Visit("Last");
		Assert.Equal(new[] { "AdMob: load interstitial gp-interstitial", "Heyzap: show interstitial default" }, Visit("Last"));
		Assert.Equal(new[] { "AdMob: show interstitial gp-interstitial" }, Visit("Last"));
		Assert.Empty(Visit("Last"));
		Assert.Equal(new[] { "Leadbolt: load ad lb-alert" }, Visit("Alert"));
		Assert.Empty(Visit("Elsewhere"));
	}

	[Fact]
	public void MissingSceneNamesLogAnErrorAndTheRestStillRuns()
	{
		Scene.Fresh();
		// With all three scene names empty, the error is the first line printed, yet the networks
		// still start and FirstTimeFlag is set.
		string[] printed = Visit("First", first: "", last: "", alert: "");
		Assert.Equal("Error: Please add scene names in ads object inspecter view ******", printed[0]);
		Assert.Contains("Heyzap: start YOUR_HEYZAP_PUBLISHER_ID", printed);
		Assert.True(AdsHandler.Instance.FirstTimeFlag);
	}

	[Fact]
	public void ManualCallsKeepTheirOwnCyclesAndTheSessionReachesTheTracker()
	{
		Scene.Fresh();
		Visit("Elsewhere");
		Host.Output.Clear();
		// Four Heyzap calls give two shows and three AdMob calls give two, and the second AdMob
		// line printed is a load, not a show.
		for (int i = 0; i < 4; i++) AdsController.ShowHeyzapManually();
		Assert.Equal(2, Scene.Count("Heyzap: show interstitial default"));

		Host.Output.Clear();
		for (int i = 0; i < 3; i++) AdsController.ShowAdmobConditionaly();
		Assert.Equal(2, Scene.Count("AdMob: show interstitial gp-interstitial"));
		Assert.Equal("AdMob: load interstitial gp-interstitial", Host.Output.Where(l => l.StartsWith("AdMob")).ElementAt(1));

		AdsHandler.Instance.StartGoogleAnalyticSession();
		AdsHandler.Instance.EndGoogleAnalyticSession();
		Assert.True(Scene.Printed("Analytics: start session ") && Scene.Printed("Analytics: stop session "));
	}
}

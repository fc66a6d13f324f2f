/*
 * Drives the ads and analytics hub through Scene.Sdk and Scene.Add, then compares the lines
 * gathered in Host.Output with what the networks and the tracker print. Each test begins with
 * Scene.Fresh, which nulls the static fields of the hub and the other singletons, so a hub from
 * one test cannot reach the next. The tests cover the rotation of one sequence, which networks
 * start from the configured sequences, the choice of ids by store, tracker calls after the tracker
 * is destroyed, and a reloaded opening scene.
 */
using UnityEngine;
using Xunit;

public class GSSdkTests
{
	/// <summary>
	/// Only adSequence is set here; callers set skipFirst themselves where they need it.
	/// </summary>
	static AdSequence Sequence(params AdNetwork[] networks) { return new AdSequence { adSequence = networks }; }

	[Fact]
	public void ShowSequenceSkipsOnlyTheFirstCallThenRotatesAndWraps()
	{
		Scene.Fresh();
		AdSequence rotation = Sequence(AdNetwork.ADMOBINTERSTITIAL, AdNetwork.EMPTY, AdNetwork.CHARTBOOST);
		rotation.skipFirst = true;
		GSSdk sdk = Scene.Sdk(rotation);
		// The first step lets the hub start its networks, and clearing the output afterwards
		// leaves only what ShowSequence prints.
		Host.Step();
		Host.Output.Clear();

		// With skipFirst set the first call prints nothing. The second call shows AdMob and
		// reloads it, which makes two lines. The third call lands on EMPTY and adds none, so the
		// count stays 2. The fourth shows Chartboost, and the fifth wraps back to AdMob.
		sdk.ShowSequence(0);
		Assert.Empty(Host.Output);
		sdk.ShowSequence(0);
		Assert.Equal(new[] { "AdMob: show interstitial gp-interstitial", "AdMob: load interstitial gp-interstitial" }, Host.Output);
		sdk.ShowSequence(0);
		Assert.Equal(2, Host.Output.Count);
		sdk.ShowSequence(0);
		Assert.True(Scene.Printed("Chartboost: show interstitial Default"));
		sdk.ShowSequence(0);
		Assert.Equal(2, Scene.Count("AdMob: show interstitial gp-interstitial"));
		int printed = Host.Output.Count;
		// Only one sequence is configured, so index 1 is past the end and must add no output.
		sdk.ShowSequence(1);
		Assert.Equal(printed, Host.Output.Count);
		Assert.Equal(1, rotation.Count);
	}

	[Fact]
	public void OnlyNetworksNamedInASequenceStartOnceAndTheBannerHasItsSize()
	{
		Scene.Fresh();
		Scene.Add<GSSdk>("GSSdk", s =>
		{
			s.googleAnalytics = Scene.Make("GoogleAnalytics").AddComponent<GoogleAnalyticsV3>();
			// Heyzap is named in both sequences yet must start once. Networks named in no sequence
			// print nothing at start.
			s.adSequences = new[] { Sequence(AdNetwork.HEYZAP, AdNetwork.LEADBOLTALERT), Sequence(AdNetwork.HEYZAP) };
			s.gpHeyzapID = "gp-heyzap";
			s.admobBanner = true;
			s.admobBannerSize = BannerSize.Leaderboard;
			s.gpAdmobBannerID = "gp-banner";
		});
		Host.Step();

		// The order matters: the three banner lines, carrying the Leaderboard size and the Top
		// position, come before the Heyzap start.
		Assert.Equal(new[] { "AdMob: banner gp-banner Leaderboard at Top", "AdMob: load banner gp-banner", "AdMob: show banner gp-banner", "Heyzap: start gp-heyzap" }, Host.Output);
	}

	[Fact]
	public void WithoutATrackerTheNetworksStartAndShowBannerRequestsTheBannerNotAskedAtStart()
	{
		Scene.Fresh();
		Scene.Add<GSSdk>("GSSdk", s =>
		{
			s.adSequences = new[] { Sequence(AdNetwork.HEYZAP) };
			s.gpHeyzapID = "gp-heyzap";
			s.gpAdmobBannerID = "gp-banner";
		});
		// With no tracker and admobBanner left unset, only Heyzap starts. The banner is created at
		// the SmartBanner size only by the later ShowBanner call.
		Host.Step();
		Assert.Equal(new[] { "Heyzap: start gp-heyzap" }, Host.Output);

		Host.Output.Clear();
		GSSdk.Instance.ShowBanner();
		Assert.True(Scene.Printed("AdMob: banner gp-banner SmartBanner at Top") && Scene.Printed("AdMob: show banner gp-banner"));
	}

	[Fact]
	public void AmazonTakesItsOwnIdsAndGooglePlayIsTheRest()
	{
		// The same setup runs for each store, and the am- or gp- prefix shows which set of ids was
		// picked. No Host.Step runs, so the Chartboost init line must already be printed when
		// Scene.Add returns.
		foreach (AndroidStore store in new[] { AndroidStore.Amazon, AndroidStore.GooglePlay })
		{
			Scene.Fresh();
			GSSdk sdk = Scene.Add<GSSdk>("GSSdk", s =>
			{
				s.googleAnalytics = Scene.Make("GoogleAnalytics").AddComponent<GoogleAnalyticsV3>();
				s.adSequences = new[] { Sequence(AdNetwork.CHARTBOOST) };
				s.androidStore = store;
				s.amChartboostID = "am-chartboost";
				s.gpChartboostID = "gp-chartboost";
				s.amRateUsURL = "am-rate";
				s.gpRateUsURL = "gp-rate";
			});
			string prefix = store == AndroidStore.Amazon ? "am-" : "gp-";
			Assert.True(Scene.Printed("Chartboost: init " + prefix + "chartboost"));
			Assert.Equal(prefix + "rate", sdk.RateUsURL());
		}
	}

	[Fact]
	public void LogScreenReachesTheTrackerAndIsSkippedOnceItIsGone()
	{
		Scene.Fresh();
		GSSdk sdk = Scene.Sdk();
		GSSdk.Instance.LogScreen("Menu");
		Assert.True(Scene.Printed("Analytics: screen Menu"));

		// Object.Destroy takes effect only at the end of the frame, which is why a step runs
		// before the second round of calls. Both calls in that round must then print nothing.
		Object.Destroy(sdk.googleAnalytics);
		Host.Step();
		Host.Output.Clear();
		GSSdk.Instance.LogScreen("Menu");
		GSSdk.Instance.LogEvent("a", "b", "c", 1);
		Assert.Empty(Host.Output);
	}

	[Fact]
	public void TheOpeningSceneLoadedAgainKeepsTheFirstHubAndStartsNoNetworkTwice()
	{
		Scene.Fresh("Splash");
		GSSdk first = null;
		// Each pass adds a hub, steps, reloads level 0 and steps again. The second hub, with its
		// own Heyzap id, must neither start Heyzap nor replace GSSdk.Instance.
		foreach (string id in new[] { "first", "second" })
		{
			GSSdk hub = Scene.Add<GSSdk>("GSSdk", s =>
			{
				s.googleAnalytics = Scene.Make("GoogleAnalytics").AddComponent<GoogleAnalyticsV3>();
				s.adSequences = new[] { Sequence(AdNetwork.HEYZAP) };
				s.gpHeyzapID = id;
			});
			// Keeps the hub from the first pass for the final Assert.Same.
			first = first ?? hub;
			Host.Step();
			Application.LoadLevel(0);
			Host.Step();
		}

		Assert.True(Scene.Printed("Heyzap: start first"));
		Assert.False(Scene.Printed("Heyzap: start second"));
		Assert.Same(first, GSSdk.Instance);
	}
}

using UnityEngine;
using Xunit;

public class GSSdkTests
{
	static GSSdk Sdk(params AdSequence[] sequences)
	{
		GoogleAnalyticsV3 tracker = Scene.Make("GoogleAnalytics").AddComponent<GoogleAnalyticsV3>();
		return Scene.Add<GSSdk>("GSSdk", s =>
		{
			s.googleAnalytics = tracker;
			s.adSequences = sequences;
			s.gpAdmobInterstitialID = "gp-interstitial";
			s.gpChartboostID = "gp-chartboost";
			s.amChartboostID = "am-chartboost";
		});
	}

	[Fact]
	public void ShowSequenceSkipsOnlyTheFirstCallThenRotatesAndWraps()
	{
		Scene.Fresh();
		GSSdk sdk = Sdk(new AdSequence { adSequence = new[] { AdNetwork.ADMOBINTERSTITIAL, AdNetwork.EMPTY, AdNetwork.CHARTBOOST }, skipFirst = true });
		Host.Step();
		Host.Output.Clear();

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
	}
}

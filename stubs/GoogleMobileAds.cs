// Stand-in for the Google Mobile Ads (AdMob) plug-in (plain, not its code): there is no ad
// server, so each request is printed. An interstitial is ready once it has been asked to load,
// and is used up when it is shown.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		private readonly string name;

		private AdSize(string name) { this.name = name; }

		public static readonly AdSize Banner = new AdSize("Banner");
		public static readonly AdSize IABBanner = new AdSize("IABBanner");
		public static readonly AdSize Leaderboard = new AdSize("Leaderboard");
		public static readonly AdSize MediumRectangle = new AdSize("MediumRectangle");
		public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

		public override string ToString() { return name; }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		private readonly string adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			Host.Print("AdMob: banner " + adUnitId + " " + adSize + " at " + position);
		}

		public void LoadAd(AdRequest request) { Host.Print("AdMob: load banner " + adUnitId); }
		public void Show() { Host.Print("AdMob: show banner " + adUnitId); }
		public void Hide() { Host.Print("AdMob: hide banner " + adUnitId); }
	}

	public class InterstitialAd
	{
		private readonly string adUnitId;
		private bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			Host.Print("AdMob: load interstitial " + adUnitId);
			loaded = true;
		}

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded) return;
			Host.Print("AdMob: show interstitial " + adUnitId);
			loaded = false;
		}
	}
}

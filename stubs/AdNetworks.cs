// Stand-ins for the ad network plug-ins (plain, not their code): Chartboost, Heyzap, RevMob,
// AdColony and Leadbolt's AdController. There are no ad servers, so each request is printed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		private readonly string name;

		private CBLocation(string name) { this.name = name; }

		public static readonly CBLocation Default = new CBLocation("Default");

		public override string ToString() { return name; }
	}

	public static class CBExternal
	{
		public static bool initialized;

		public static void init(string appId, string appSignature)
		{
			initialized = true;
			Host.Print("Chartboost: init " + appId);
		}

		public static void cacheInterstitial(CBLocation location) { Host.Print("Chartboost: cache interstitial " + location); }
		public static void showInterstitial(CBLocation location) { Host.Print("Chartboost: show interstitial " + location); }
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) { CBExternal.cacheInterstitial(location); }
		public static void showInterstitial(CBLocation location) { CBExternal.showInterstitial(location); }
	}
}

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(string publisherId, int options) { Host.Print("Heyzap: start " + publisherId); }
}

public static class HZInterstitialAd
{
	public static void show(string tag) { Host.Print("Heyzap: show interstitial " + tag); }
}

public class RevMob
{
	private readonly string appId;

	private RevMob(string appId) { this.appId = appId; }

	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
	{
		string id;
		appIds.TryGetValue("Android", out id);
		Host.Print("RevMob: start " + id);
		return new RevMob(id);
	}

	public void ShowFullscreen() { Host.Print("RevMob: show fullscreen " + appId); }
}

// A zone has a video once it has been configured; showing it plays it to the end.
public static class AdColony
{
	private static readonly HashSet<string> zones = new HashSet<string>();

	public static Action<bool> OnVideoFinished;

	internal static void Reset()
	{
		zones.Clear();
		OnVideoFinished = null;
	}

	public static void Configure(string appVersion, string appId, params string[] zoneIds)
	{
		zones.UnionWith(zoneIds.Where(z => z != null));
		Host.Print("AdColony: configure " + appId + " " + appVersion);
	}

	public static bool IsVideoAvailable(string zoneId) { return zoneId != null && zones.Contains(zoneId); }

	public static void ShowVideoAd(string zoneId)
	{
		Host.Print("AdColony: show video " + zoneId);
		// The callback fires at once, inside ShowVideoAd, even for a zone that IsVideoAvailable
		// rejects, whereas the AdColony plug-in reports it only after the video ends.
		if (OnVideoFinished != null) OnVideoFinished(true);
	}
}

// Leadbolt's ad controller.
public static class AdController
{
	public const int TYPE_DISPLAY = 0;
	public const int TYPE_AUDIO = 1;

	private static string sectionId;

	public static void initAdWithSectionId(string id, int type) { sectionId = id; }

	public static void loadAd() { Host.Print("Leadbolt: load ad " + sectionId); }
	public static void loadAudioAd() { Host.Print("Leadbolt: load audio ad " + sectionId); }
}

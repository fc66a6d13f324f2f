/*
 * Tests the cross-promotion script and the Leadbolt bridge by calling their callbacks through
 * SendMessage. Native calls appear in Host.Output as lines that begin with the Check prefix, and
 * Checked strips the prefix and the closing parenthesis to leave only the package names. Each
 * promotion scene holds three panel placeholders and the script, started with one step.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PromotionTests
{
	const string Check = "Java com.plum.androidlib.AdsClass._instance.CheckInstalledApp(";

	/// <summary>
	/// For a line made of the prefix, a package name and ")", Substring drops the prefix and
	/// TrimEnd drops the ")". This leaves, for example, com.plum.lips.spa.
	/// </summary>
	static string[] Checked() { return Host.Output.Where(l => l.StartsWith(Check)).Select(l => l.Substring(Check.Length).TrimEnd(')')).ToArray(); }

	static GameObject PromotionScene(string name)
	{
		Host.StartScene(name);
		foreach (string panel in new[] { "AdFirst", "AdSecond", "AdThird" }) Scene.Make(panel);
		GameObject promotion = Scene.Make("Promotion", typeof(AdsScript));
		Host.Step();
		return promotion;
	}

	[Fact]
	public void EachSceneStartChecksTheNextAppInTurn()
	{
		Scene.Fresh();
		// Four scene starts check the three apps in turn and then wrap to the first, so the turn
		// must carry over between scenes even though each scene has a new AdsScript.
		for (int i = 0; i < 4; i++) PromotionScene("Menu" + i);
		Assert.Equal(new[] { "com.plum.wrist.surgery", "com.plum.manicure.nailsalons", "com.plum.lips.spa", "com.plum.wrist.surgery" }, Checked());
	}

	[Fact]
	public void InstalledAppsAreMarkedAndCheckingStopsWhenAllAre()
	{
		Scene.Fresh();
		GameObject promotion = PromotionScene("Menu");
		// The start checks the first app, and the first two eclipse replies check the next two.
		// The third reply adds no check, and allAppsInstalled then holds.
		for (int i = 0; i < 3; i++) promotion.SendMessage("ShowAd", "eclipse");
		Assert.Equal(new[] { "com.plum.wrist.surgery", "com.plum.manicure.nailsalons", "com.plum.lips.spa" }, Checked());
		Assert.True(promotion.GetComponent<AdsScript>().allAppsInstalled());
	}

	[Fact]
	public void AMissingAppSlidesInItsPanelAndAClickOpensItsStorePage()
	{
		Scene.Fresh();
		Scene.Sdk();
		GameObject promotion = PromotionScene("Menu");
		promotion.SendMessage("ShowAd", "eclipse");
		// A false reply must slide the second panel to its y within a second, while the first
		// panel stays at Scene.Away.
		promotion.SendMessage("AppInstalledTest", "false");
		Host.Wait(1);
		Assert.Equal(-2.957542f, GameObject.Find("AdSecond").transform.position.y);
		Assert.Equal(Scene.Away, GameObject.Find("AdFirst").transform.position);

		Host.Output.Clear();
		// A click with 4 must add no output. A click with 2 logs the promotion screen, opens the
		// manicure salon's store page and moves AdSecond to y -22.
		promotion.SendMessage("AdClicked", 4);
		Host.Wait(1);
		Assert.Empty(Host.Output);

		promotion.SendMessage("AdClicked", 2);
		Host.Wait(1);
		Assert.Equal(new[] { "Analytics: screen Promotion Manicure Salon", "OpenURL https://play.google.com/store/apps/details?id=com.plum.manicure.nailsalons" }, Host.Output);
		Assert.Equal(new Vector3(0, -22, 0), GameObject.Find("AdSecond").transform.position);
	}

	[Fact]
	public void LeadboltCallbacksRaiseTheirEventsAndFailuresStopCachingAfterThree()
	{
		Scene.Fresh();
		GameObject bridge = Scene.Make("Leadbolt", typeof(LeadboltController));
		string raised = "";
		LeadboltController.onAdClickedEvent += () => raised += "clicked ";
		LeadboltController.onAdHiddenEvent += () => raised += "hidden ";
		LeadboltController.onAdCachedEvent += () => raised += "cached ";
		LeadboltController.onAdClosedEvent += () => raised += "closed ";
		LeadboltController.onAdLoadedEvent += () => raised += "loaded ";
		// Each callback raises its matching static event, in the order the callbacks are sent.
		foreach (string callback in new[] { "onAdClicked", "onAdHidden", "onAdCached", "onAdClosed", "onAdLoaded" })
			bridge.SendMessage(callback, "");
		Assert.Equal("clicked hidden cached closed loaded ", raised);

		// The flag is private and static, so it is read by reflection. Scene.Fresh reset it to
		// false, three failures must leave it false, and the fourth sets it.
		FieldInfo stopped = typeof(LeadboltController).GetField("interstitialStopped", BindingFlags.Static | BindingFlags.NonPublic);
		for (int i = 0; i < 3; i++) bridge.SendMessage("onAdFailed", "");
		Assert.False((bool)stopped.GetValue(null));
		bridge.SendMessage("onAdFailed", "");
		Assert.True((bool)stopped.GetValue(null));
	}
}

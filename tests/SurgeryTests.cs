/*
 * Plays the surgery scene from cleaning to bandage. Build lays out every placeholder
 * SurgeryMachine looks up, wires the buttons to it and starts it. The tests then drag tools to
 * fixed points on the patient and wait out each step's animation. The SDK gets an EMPTY first
 * sequence and a Chartboost second one, and at start the test expects the Chartboost interstitial
 * and the SurgeryScene screen log.
 */
using UnityEngine;
using Xunit;

public class SurgeryTests
{
	static GameObject Build(bool girl = false)
	{
		Scene.Fresh("Surgery");
		GameManager.Instance.isgril = girl;
		Scene.Sdk(new AdSequence { adSequence = new[] { AdNetwork.EMPTY } }, new AdSequence { adSequence = new[] { AdNetwork.CHARTBOOST } });
		foreach (string n in new[] { "bg", "AnticepticAfter", "Rashes" }) Scene.Make(n, typeof(tk2dSprite));
		foreach (string n in new[] { "injectionAnim", "stichesanim", "opneranmim", "BandageAnim", "Closeanim" }) Scene.Make(n, typeof(tk2dSpriteAnimator));
		Scene.Make("scalapaleanmim", typeof(tk2dSpriteAnimator), typeof(Renderer));
		Scene.Make("BloodAnim", typeof(tk2dSprite), typeof(tk2dSpriteAnimator));
		foreach (string n in new[] { "soapApply", "sparklesound", "Ouch", "ItemPlaced", "dipsound", "BtnPress" }) Scene.Make(n, typeof(AudioSource));
		foreach (string n in new[] { "Sparkles", "endparticalsystem" }) Scene.Make(n, typeof(Renderer), typeof(ParticleSystem));
		foreach (string n in new[] { "Bowllower", "Bone5", "Bone4", "Bone2" }) Scene.Make(n, typeof(Renderer));
		foreach (string n in new[] { "injectionSpot", "IndicationHand", "AnticeoticBowl", "tool1", "tool2", "tool3", "Plate", "BigImage", "SurgeryScene", "dialogband" }) Scene.Make(n);
		// The tools lie apart, above the screen, until they are dragged in.
		Scene.MakeAt("injection", new Vector3(-3, 8, 0));
		Scene.MakeAt("Opener", new Vector3(-1, 8, 0));
		Scene.MakeAt("Stiches", new Vector3(1, 8, 0));
		Scene.MakeAt("Scissor", new Vector3(-3, 6, 0), typeof(tk2dSprite), typeof(Drag));
		Scene.MakeAt("CottonCleanBlood", new Vector3(-1, 6, 0), typeof(tk2dSprite), typeof(Drag));
		Scene.MakeAt("Scalple", new Vector3(1, 6, 0), typeof(Drag));
		Scene.MakeAt("Boneset", new Vector3(5, 6, 0), typeof(Drag));
		Scene.MakeAt("plates", new Vector3(7, 6, 0), typeof(Drag));
		Scene.MakeAt("drills", new Vector3(9, 6, 0), typeof(Drag));
		Scene.MakeAt("Tweezer", new Vector3(3, 6, 0), typeof(tk2dSpriteAnimator), typeof(Drag));
		// Checkrect sits at the Tweezer's origin as its child, so it follows the tweezer while it
		// is dragged.
		Scene.Make("Checkrect").transform.parent = GameObject.Find("Tweezer").transform;
		GameObject.Find("Checkrect").transform.localPosition = Vector3.zero;
		GameObject surgery = Scene.Make("Surgery");
		// Each pair names a button and the message it sends to the Surgery object.
		foreach (string[] b in new[] { new[] { "Cottonuser", "cottonusecotton" }, new[] { "Tweezerbtn", "Tweezer" }, new[] { "Bandagebtnuse", "bandage" },
			new[] { "Band", "band" }, new[] { "Forward", "forward" }, new[] { "Back", "bakward" } })
			Scene.Button(b[0], surgery, b[1]);
		surgery.AddComponent<SurgeryMachine>();
		Host.Step();
		return surgery;
	}

	// Takes a bone with the tweezer's tip at a pick point, then puts the bone on the plate.
	static void MoveBone(string bone, Vector3 pick)
	{
		// The tweezer stays held after DragTo, so the bone must already be its child at the pick
		// point.
		Scene.DragTo("Tweezer", pick);
		Assert.Equal(GameObject.Find("Tweezer").transform, GameObject.Find(bone).transform.parent);
		// The mouse goes to (1.05, -1.4) plus the gap between tweezer and bone, so the bone, not
		// the tweezer, ends on that point over the plate.
		Vector3 offset = GameObject.Find("Tweezer").transform.position - GameObject.Find(bone).transform.position;
		Scene.MouseAt(new Vector3(1.05f, -1.4f, 0) + offset);
		Host.Step();
		Scene.Release();
		Assert.Equal(GameObject.Find("Plate").transform, GameObject.Find(bone).transform.parent);
		Host.Wait(1.1f);
	}

	[Fact]
	public void TheWholeProcedureEndsInTheChosenBandageAndTheNextLevel()
	{
		Build();
		Assert.True(Scene.Printed("Analytics: screen SurgeryScene"));
		Assert.True(Scene.Printed("Chartboost: show interstitial Default"));
		Assert.False(GameObject.Find("Forward"));

		// After the first scissor drop and a wait of about five seconds, the second drop is held
		// for 100 frames. By its end the sparkles play and the soap sound has stopped.
		Scene.Drop("Scissor", 3.2f, 1.2f);
		Host.Wait(5.1f);
		Scene.Drop("Scissor", -0.3f, -0.4f, 100);
		Assert.True(Scene.Get<ParticleSystem>("Sparkles").isPlaying);
		Assert.False(Scene.Get<AudioSource>("soapApply").isPlaying);
		Host.Wait(4.1f);

		// The injection, scalpel and opener go to about the same point. The cotton is held 110
		// frames, until the blood sprite has faded to alpha 0.
		Scene.Drop("injection", -0.4f, -0.5f);
		Host.Wait(2.3f);
		Assert.True(GameObject.Find("injectionSpot"));
		Scene.Drop("Scalple", -0.4f, -0.5f);
		Host.Wait(1.3f);
		Host.Press("Cottonuser");
		Host.Wait(1.1f);
		Scene.Drop("CottonCleanBlood", -1.95f, -0.6f, 110);
		Assert.Equal(0, Scene.Get<tk2dSprite>("BloodAnim").color.a, 2);
		Scene.Drop("Opener", -0.4f, -0.5f);
		Host.Wait(2.3f);
		Host.Press("Tweezerbtn");
		Host.Wait(1.1f);

		// The three bones are taken in this order, each from its own pick point.
		MoveBone("Bone5", new Vector3(-1.05f, 0.05f, 0));
		MoveBone("Bone4", new Vector3(-1.5f, 0.1f, 0));
		MoveBone("Bone2", new Vector3(-1.8f, -0.3f, 0));
		Host.Wait(1.2f);
		Scene.Drop("Boneset", -0.3f, -0.6f);
		Scene.Drop("plates", -0.3f, -0.6f);
		Host.Wait(1.1f);
		// Placing the plates sets doneDrill, and the drill drop clears it and removes the drill's
		// Drag.
		Assert.True(GameManager.Instance.doneDrill);
		Scene.Drop("drills", -0.3f, -0.6f);
		Assert.False(GameManager.Instance.doneDrill);
		Assert.Null(Scene.Get<Drag>("drills"));
		Host.Wait(3.2f);
		Assert.False(GameObject.Find("Closeanim"));

		Scene.Drop("Stiches", -0.3f, 0);
		Host.Wait(1.3f);
		Host.Press("Bandagebtnuse");
		// The 2 sent with Band becomes bandageSelected, which is checked after Forward loads level
		// 8.
		Host.Press("Band", 2);
		Host.Wait(1.1f);
		Assert.True(GameObject.Find("Forward"));
		Assert.True(Scene.Get<ParticleSystem>("endparticalsystem").isPlaying);

		Host.Press("Forward");
		Assert.Equal(8, Host.LevelLoaded);
		Assert.Equal(2, GameManager.Instance.bandageSelected);
	}

	[Fact]
	public void TheGirlsBackgroundAndBackLoadsTheCheckUpOnAndroid()
	{
		Build(girl: true);
		Assert.True(Scene.Shows("bg", "gameplay4"));
		// On Android, Escape from the surgery must load level 3.
		Host.Platform = RuntimePlatform.Android;
		Host.KeyDown(KeyCode.Escape);
		Host.Step();
		Assert.Equal(3, Host.LevelLoaded);
	}
}

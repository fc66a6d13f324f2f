/*
 * Checks the small effect components and the Utils helpers one at a time on the simulated clock.
 * The effect tests step or wait and then sample an angle, a sprite alpha or a position; the Utils
 * tests call the helpers and read back screen sizes, sprite colours, saved flags and the
 * indication hand's state.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsAndUtilsTests
{
	[Fact]
	public void ButtonSwingsBetweenPlusAndMinusFiveDegrees()
	{
		Scene.Fresh();
		Transform button = Scene.Make("Button", typeof(ButtonEffect)).transform;
		List<float> angles = new List<float>();
		for (int i = 0; i < 60; i++)
		{
			Host.Step();
			angles.Add(button.localEulerAngles.z);
		}
		Assert.Equal(-5, angles.Min(), 3);
		Assert.Equal(5, angles.Max(), 3);
		// Exactly -5 comes up again, so within 60 frames the swing reaches its lower limit at
		// least twice.
		Assert.True(angles.Count(a => a == -5) >= 2);
	}

	[Fact]
	public void EyeBlinksTwoSecondsHiddenThenBriefly()
	{
		Scene.Fresh();
		tk2dSprite eye = Scene.Make("Eye", typeof(tk2dSprite)).GetComponent<tk2dSprite>();
		eye.gameObject.AddComponent<Blinkeye>();
		// The eye is hidden at two seconds, shows one frame later, hides again 0.06 seconds after
		// that, and shows again two seconds later.
		Host.Wait(2);
		Assert.Equal(0, eye.color.a);
		Host.Step();
		Assert.Equal(1, eye.color.a);
		Host.Wait(0.06f);
		Assert.Equal(0, eye.color.a);
		Host.Wait(2);
		Assert.Equal(1, eye.color.a);
	}

	[Fact]
	public void BlinkEffectFlickers()
	{
		Scene.Fresh();
		tk2dSprite sprite = Scene.Make("Star", typeof(tk2dSprite)).GetComponent<tk2dSprite>();
		sprite.gameObject.AddComponent<BlinkEffect>();
		List<float> alphas = new List<float>();
		for (int i = 0; i < 20; i++)
		{
			Host.Step();
			alphas.Add(sprite.color.a);
		}
		Assert.Equal(new float[] { 0, 1 }, alphas.Distinct().OrderBy(a => a));
		// Over 20 frames the alpha is only ever 0 or 1, and at least 8 of the 19 neighbouring
		// pairs differ.
		Assert.True(alphas.Zip(alphas.Skip(1), (a, b) => a != b).Count(changed => changed) >= 8);
	}

	[Fact]
	public void CloudGoesOutComesBackThenTheEffectRemovesItself()
	{
		Scene.Fresh();
		GameObject cloud = Scene.MakeAt("Cloud", new Vector3(0.1683205f, -5.829978f, 0), typeof(CloudEffect));
		Host.Wait(1.52f);
		// At 1.52 seconds the component is still there; by 3.12 seconds the cloud is back at its
		// start y and the component is gone, while the object remains.
		Assert.Equal(-0.41f, cloud.transform.position.y, 4);
		Assert.NotNull(cloud.GetComponent<CloudEffect>());
		Host.Wait(1.6f);
		Assert.Equal(-5.829978f, cloud.transform.position.y, 4);
		Assert.Null(cloud.GetComponent<CloudEffect>());
		Assert.True(cloud);
	}

	[Fact]
	public void DesignPointsMapOntoTheScreen()
	{
		// The design space is 480 by 800: with this screen of 800 by 480, getX(480) gives 800,
		// percX(240) gives 400, getY(800) gives 480 and percY(200) gives 120.
		Assert.Equal(Screen.width, Utils.getX(480));
		Assert.Equal(Screen.width / 2f, Utils.percX(240));
		Assert.Equal(Screen.height, Utils.getY(800));
		Assert.Equal(Screen.height / 4f, Utils.percY(200));
	}

	[Fact]
	public void PaletteTintsFifteenColoursAndLeavesOthersAlone()
	{
		Scene.Fresh();
		tk2dSprite sprite = Scene.Make("Paint", typeof(tk2dSprite)).GetComponent<tk2dSprite>();
		Color unset = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		HashSet<Color> tints = new HashSet<Color>();
		// Indices 0 to 14 tint with alpha 1, while -1 and 15 leave the colour as it was set; the
		// 16 distinct colours are 15 tints plus the unset one, so no two tints match and none
		// equals it.
		for (int i = -1; i <= 15; i++)
		{
			sprite.color = unset;
			Utils.setSpriteColor(sprite, i);
			if (i < 0 || i > 14) Assert.Equal(unset, sprite.color);
			else Assert.Equal(1, sprite.color.a);
			tints.Add(sprite.color);
		}
		Assert.Equal(16, tints.Count);
		Utils.setSpriteColor(sprite, 0);
		Assert.Equal(new Color(238 / 255f, 150 / 255f, 37 / 255f, 1), sprite.color);
	}

	[Fact]
	public void UnlocksFreeTheOddItemsOfTheirGroupAndTheirOwnKeys()
	{
		Scene.Fresh();
		string[] groups = { "STETHOSCOP", "MASK", "CLOTH", "HAT" };
		foreach (string g in groups)
			for (int i = 1; i <= 10; i++) PlayerPrefsX.SetBool(g + "_" + i + "_LOCKED", true);
		Utils.unlocksethoscope();
		Utils.unlockmask();
		Utils.unlockcloth();
		Utils.unlockhat();
		foreach (string g in groups)
			for (int i = 1; i <= 10; i++) Assert.Equal(i % 2 == 0, PlayerPrefsX.GetBool(g + "_" + i + "_LOCKED"));

		Utils.unlockScior();
		Assert.True(PlayerPrefsX.GetBool("SCIOR"));
		// HEALER has no saved key after unlockScior, so it is unlockhealer that writes it.
		Assert.False(PlayerPrefs.HasKey("HEALER"));
		Utils.unlockhealer();
		Assert.True(PlayerPrefsX.GetBool("HEALER"));
	}

	[Fact]
	public void IndicationHandShowsAndPulsesWhereAskedUntilItEnds()
	{
		Scene.Fresh();
		GameObject hand = Scene.Make("Hand");
		hand.SetActive(false);
		GameManager.Instance.indicationhand1 = hand;
		Utils.indicationhand(1, -1);
		Assert.True(hand.activeSelf);
		Assert.Equal(new Vector3(1, -1, 0), hand.transform.position);
		// The hand shows at (1, -1); its scale is about 1.05 at 0.5 seconds, 1.1 at one second and
		// about 1.05 again at 1.5 seconds.
		Host.Wait(0.5f);
		Assert.InRange(hand.transform.localScale.x, 1.04f, 1.06f);
		Host.Wait(0.5f);
		Assert.Equal(1.1f, hand.transform.localScale.x, 4);
		Host.Wait(0.5f);
		Assert.InRange(hand.transform.localScale.x, 1.04f, 1.06f);

		// After this first end the scale stays put even when the hand is made active again, and a
		// second end hides it.
		Utils.indicationhandend();
		Vector3 scale = hand.transform.localScale;
		hand.SetActive(true);
		Host.Wait(0.5f);
		Assert.Equal(scale, hand.transform.localScale);
		Utils.indicationhandend();
		Assert.False(hand.activeSelf);
	}
}

/*
 * Checks start-up state that outlasts scene loads: the default lock flags that LockInApps writes
 * through PlayerPrefsX on the first start, and the single BgSoundController that survives.
 */
using UnityEngine;
using Xunit;

public class StartupTests
{
	[Fact]
	public void FirstStartWritesTheDefaultLocksOnceAndLaterStartsKeepChanges()
	{
		Scene.Fresh();
		// Both defaults come back before LockInApps runs, so the key is not stored yet.
		Assert.True(PlayerPrefsX.GetBool("MASK_1_LOCKED", true));
		Assert.False(PlayerPrefsX.GetBool("MASK_1_LOCKED"));
		Scene.Make("Locks").AddComponent<LockInApps>();
		Host.Step();

		// Items 1, 3, 5, 7 and 9 of these groups start locked and the even ones open. Every hat
		// starts open.
		foreach (string group in new[] { "STETHOSCOP", "MASK", "CLOTH" })
			for (int i = 1; i <= 10; i++)
				Assert.Equal(i % 2 == 1, PlayerPrefsX.GetBool(group + "_" + i + "_LOCKED", false));
		for (int i = 1; i <= 10; i++)
			Assert.False(PlayerPrefsX.GetBool("HAT_" + i + "_LOCKED", true));
		Assert.True(PlayerPrefsX.GetBool("HEALER") && PlayerPrefsX.GetBool("SCIOR"));

		// A changed flag must survive a second LockInApps start, so the defaults are written only
		// once.
		PlayerPrefsX.SetBool("MASK_1_LOCKED", false);
		Host.StartScene("Again");
		Scene.Make("Locks").AddComponent<LockInApps>();
		Host.Step();
		Assert.False(PlayerPrefsX.GetBool("MASK_1_LOCKED", true));
	}

	[Fact]
	public void OneMusicObjectSurvivesSceneLoads()
	{
		Scene.Fresh();
		BgSoundController first = Scene.Make("Music").AddComponent<BgSoundController>();
		Host.StartScene("Next");
		BgSoundController second = Scene.Make("Music").AddComponent<BgSoundController>();
		Host.Step();

		// The second music object is destroyed, and the first remains Instance and the only Music
		// object.
		Assert.True(first);
		Assert.False(second);
		Assert.Same(first, BgSoundController.Instance);
		Assert.Same(first.gameObject, GameObject.Find("Music"));
	}
}

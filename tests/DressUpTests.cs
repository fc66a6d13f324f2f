/*
 * Builds a dress-up scene whose five category buttons sit under one parent and are wired to the
 * DressUp object, then opens each category in the dialog and clicks item slots. Build adds
 * toppings only after the buttons exist and gives the dialog a fresh sprite collection.
 */
using UnityEngine;
using Xunit;

public class DressUpTests
{
	static GameObject Build()
	{
		Scene.Fresh("DressUp");
		Scene.Make("Locks", typeof(LockInApps));
		foreach (string n in new[] { "MaskObject", "BandageObject", "ClothObject", "SethoObject", "HatObject" }) Scene.Make(n, typeof(tk2dSprite));
		foreach (string n in new[] { "sparklesound", "BtnPress", "POPUP" }) Scene.Make(n, typeof(AudioSource));
		Scene.Make("Sparkles", typeof(Renderer), typeof(ParticleSystem));
		GameObject dressUp = Scene.Make("DressUp");
		GameObject buttons = Scene.Make("buttons");
		foreach (string n in new[] { "BtnMask", "BtnCloth", "hatbtn", "Stethbtn", "BandageBtnUp" })
		{
			Scene.Button(n, dressUp, n);
			GameObject.Find(n).transform.parent = buttons.transform;
		}
		dressUp.AddComponent<toppings>();
		Host.Add<toppingsDialogScene>(Scene.MakeAt("dialog", Vector3.zero), d => d.collection = new tk2dSpriteCollectionData());
		Host.Step();
		return GameObject.Find("dialog");
	}

	static void Click(Vector3 world)
	{
		// The press and the release each take their own frame.
		Scene.MouseAt(world);
		Host.MouseDown();
		Host.Step();
		Host.MouseUp();
		Host.Step();
	}

	[Fact]
	public void EachCategoryLaysOutTenItemsWithLocksAndAnUnlockedOneIsPutOn()
	{
		GameObject dialog = Build();
		string[][] categories =
		{
			new[] { "BtnMask", "maskd (", "MaskObject", "mask (" }, new[] { "BtnCloth", "clothd (", "ClothObject", "cloth (" },
			new[] { "hatbtn", "hatd (", "HatObject", "hats (" }, new[] { "Stethbtn", "sethod (", "SethoObject", "setho (" },
			new[] { "BandageBtnUp", "bandd (", "BandageObject", "band (" },
		};
		GameManager.Instance.readybandage = true;
		foreach (string[] c in categories)
		{
			Host.Press(c[0]);
			Assert.False(GameObject.Find("buttons"));
			// Slots 1 to 10 are named like "maskd (1)"; in the mask, cloth and stethoscope
			// categories each odd slot holds one child, while hat and bandage slots hold none.
			for (int i = 1; i <= 10; i++)
				Assert.Equal(c[0] != "hatbtn" && c[0] != "BandageBtnUp" && i % 2 == 1 ? 1 : 0, GameObject.Find(c[1] + i + ")").transform.childCount);

			// Slot 2 is unlocked, so clicking it dresses the matching object with the item of the
			// same number, brings the buttons back and empties the dialog.
			Click(GameObject.Find(c[1] + "2)").transform.position);
			Assert.True(Scene.Shows(c[2], c[3] + "2)"));
			Assert.True(GameObject.Find("buttons"));
			Assert.Equal(0, dialog.transform.childCount);
		}
		Assert.True(Scene.Get<ParticleSystem>("Sparkles").isPlaying);
	}

	[Fact]
	public void ALockedItemAndTheCrossOnlyClose()
	{
		GameObject dialog = Build();
		Host.Press("BtnMask");
		// Slot 1 is locked: the mask stays blank and no sparkles play, but the dialog still
		// closes.
		Click(GameObject.Find("maskd (1)").transform.position);
		Assert.True(Scene.Shows("MaskObject", "blank"));
		Assert.False(Scene.Get<ParticleSystem>("Sparkles").isPlaying);
		Assert.True(GameObject.Find("buttons"));
		Assert.Equal(0, dialog.transform.childCount);

		Host.Press("BtnCloth");
		Click(GameObject.Find("crossDialog").transform.position);
		// 0.3 seconds after the cross is clicked the dialog is closed and back at scale one, and
		// the cloth is unchanged.
		Host.Wait(0.3f);
		Assert.True(GameObject.Find("buttons"));
		Assert.Equal(0, dialog.transform.childCount);
		Assert.Equal(Vector3.one, dialog.transform.localScale);
		Assert.True(Scene.Shows("ClothObject", "blank"));
	}
}

/*
 * Plays the examination scenes frame by frame. Each test lays out named placeholders with the
 * components the scene script looks up, adds the script, then drags tools with Scene.Drop, presses
 * buttons and waits with Host.Wait. Assertions read sprite names through Scene.Shows, audio
 * playing state, positions and Host.LevelLoaded, which the tests expect to read -1 while no level
 * load has been asked for. GameManager.Instance.isgril selects the girl's variant where a test
 * sets it, after Scene.Fresh has cleared the singleton.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayScenesTests
{
	/// <summary>
	/// Builds the check-up scene for one character. The stethoscope and the thermometer lie apart
	/// from the Mouth and the Character at the origin, so only an explicit drag brings them to the
	/// patient.
	/// </summary>
	static void CheckUp(bool girl)
	{
		Scene.Fresh("CheckUp");
		GameManager.Instance.isgril = girl;
		foreach (string n in new[] { "Welldone", "HeartBack", "Heart", "DepthMask", "red" }) Scene.Make(n);
		Scene.Make("eye", typeof(tk2dSpriteAnimator));
		Scene.MakeAt("Character", Vector3.zero, typeof(tk2dSprite));
		Scene.MakeAt("Mouth", new Vector3(0.4f, 0.3f, 0), typeof(tk2dSprite));
		Scene.MakeAt("Stethoscope4", new Vector3(-3, 6, 0), typeof(Drag));
		Scene.MakeAt("thermameter4", new Vector3(-1, 6, 0), typeof(BoxCollider));
		Scene.Make("heartbeat", typeof(AudioSource));
		GameObject checkUp = Scene.Make("CheckUp");
		// Forward must exist before the temprature script starts, and the first assertion expects
		// it hidden along with Welldone.
		Scene.Button("Forward", checkUp, "forward1");
		checkUp.AddComponent<temprature>();
		Host.Step();
	}

	[Fact]
	public void CheckUpListensThenMeasuresThenPraises()
	{
		CheckUp(false);
		Assert.False(GameObject.Find("Welldone") || GameObject.Find("Forward"));
		// The stethoscope drop starts the heartbeat and switches the mouth sprite. At that point
		// the thermometer's Drag component is removed.
		Scene.Drop("Stethoscope4", 0, -0.5f);
		Assert.True(Scene.Get<AudioSource>("heartbeat").isPlaying);
		Assert.True(Scene.Shows("Mouth", "mouth2_03"));
		Assert.Null(Scene.Get<Drag>("thermameter4"));
		Host.Wait(4);
		Assert.False(Scene.Get<AudioSource>("heartbeat").isPlaying);
		Assert.True(Scene.Shows("Mouth", "mouth1_03"));

		// The thermometer goes to the Mouth placeholder's own point (0.4, 0.3). After a little
		// over three seconds the DepthMask must sit at x -2.92, with Welldone and Forward shown.
		Scene.Drop("thermameter4", 0.4f, 0.3f);
		Host.Wait(3.1f);
		Assert.Equal(-2.92f, GameObject.Find("DepthMask").transform.position.x);
		Assert.True(GameObject.Find("Welldone") && GameObject.Find("Forward"));
		Host.Press("Forward");
		// Forward sends forward1 to the CheckUp object, and that must load level 7.
		Assert.Equal(7, Host.LevelLoaded);
	}

	[Fact]
	public void TheGirlsCheckUpUsesHerMouthAndBackLoadsTheMenu()
	{
		// For the girl the mouth uses the _04 sprites instead of _03, and the Character shows girl
		// from the start.
		CheckUp(true);
		Assert.True(Scene.Shows("Mouth", "mouth1_04") && Scene.Shows("Character", "girl"));
		Scene.Drop("Stethoscope4", 0, -0.5f);
		Assert.True(Scene.Shows("Mouth", "mouth2_04"));
		Host.Wait(4);
		Assert.True(Scene.Shows("Mouth", "mouth1_04"));
		// This drop lands off the Mouth placeholder's point, yet it must end with the same
		// DepthMask position as the boy's run.
		Scene.Drop("thermameter4", 0.49f, 0.1f);
		Host.Wait(3.1f);
		Assert.Equal(-2.92f, GameObject.Find("DepthMask").transform.position.x);

		// The platform is set to Android before Escape is pressed, and a step runs so the key is
		// seen. The result must be level 6.
		Host.Platform = RuntimePlatform.Android;
		Host.KeyDown(KeyCode.Escape);
		Host.Step();
		Assert.Equal(6, Host.LevelLoaded);
	}

	[Fact]
	public void HammerAndInjectionSnapAnimateAndTheBloodSampleLeadsOn()
	{
		// Builds the reflex scene with the hammer and the injection apart from the patient and the
		// blood scaled to zero, so the blood's growth can be measured.
		Scene.Fresh("Reflex");
		GameManager.Instance.isgril = true;
		foreach (string n in new[] { "indicator_hammer", "bg", "slide" }) Scene.Make(n, typeof(tk2dSprite));
		Scene.Make("sound_ouch", typeof(AudioSource));
		Scene.Make("reverse_injection", typeof(tk2dSprite), typeof(tk2dSpriteAnimator));
		Scene.Make("blood").transform.localScale = Vector3.zero;
		Scene.MakeAt("injection", new Vector3(-3, 6, 0), typeof(tk2dSprite), typeof(tk2dSpriteAnimator), typeof(Drag));
		Scene.MakeAt("hammer", new Vector3(-1, 6, 0), typeof(tk2dSpriteAnimator), typeof(Drag));
		Scene.Make("Reflex", typeof(AdditionScript));
		Host.Step();
		Assert.True(Scene.Shows("bg", "gameplay4"));

		// 0.1 s after the hammer drop, the hammer must be at an exact point with the ouch sound
		// playing. By 1.3 s it must have moved to x 5.427413.
		Scene.Drop("hammer", -0.7f, -0.5f);
		Host.Wait(0.1f);
		Assert.Equal(new Vector3(-0.7930586f, -0.5843505f, 0), GameObject.Find("hammer").transform.position);
		Assert.True(Scene.Get<AudioSource>("sound_ouch").isPlaying);
		Host.Wait(1.2f);
		Assert.Equal(5.427413f, GameObject.Find("hammer").transform.position.x);

		// The injection drop fades the hammer hint out, shows the slide and grows the blood
		// partway. No level is loaded 1.7 s in, but level 6 is loaded one second later.
		Scene.Drop("injection", -2.0f, 0.1f);
		Host.Wait(1.7f);
		Assert.Equal(0, Scene.Get<tk2dSprite>("indicator_hammer").color.a);
		Assert.Equal(1, Scene.Get<tk2dSprite>("slide").color.a);
		Assert.InRange(GameObject.Find("blood").transform.localScale.x, 0.01f, 0.99f);
		Assert.Equal(-1, Host.LevelLoaded);
		Host.Wait(1);
		Assert.Equal(6, Host.LevelLoaded);
	}

	[Fact]
	public void BloodTestCountsEachGermOnceAndLeadsOnAfterTheTenth()
	{
		Scene.Fresh("BloodTest");
		// The ten germs and eight cells are wired into the script's fields by hand before it
		// starts, as the inspector would do.
		GameObject test = Scene.Make("BloodTest");
		GameObject[] germs = Enumerable.Range(1, 10).Select(i => Scene.Make("bgerm" + i, typeof(tk2dSprite))).ToArray();
		GameObject[] cells = Enumerable.Range(1, 8).Select(i => Scene.Make("cell" + i)).ToArray();
		// Each germ is a button that sends kill to the BloodTest object.
		foreach (GameObject germ in germs) Scene.Button(germ.name, test, "kill");
		Scene.Make("count_bloodtest", typeof(tk2dTextMesh));
		Scene.Make("sound_kill", typeof(AudioSource));
		Host.Add<bloodtestScript>(test, b =>
		{
			b.bgerm1 = germs[0]; b.bgerm2 = germs[1]; b.bgerm3 = germs[2]; b.bgerm4 = germs[3]; b.bgerm5 = germs[4];
			b.bgerm6 = germs[5]; b.bgerm7 = germs[6]; b.bgerm8 = germs[7]; b.bgerm9 = germs[8]; b.bgerm10 = germs[9];
			b.cell1 = cells[0]; b.cell2 = cells[1]; b.cell3 = cells[2]; b.cell4 = cells[3];
			b.cell5 = cells[4]; b.cell6 = cells[5]; b.cell7 = cells[6]; b.cell8 = cells[7];
		});
		Host.Step();

		// Each of the first nine presses raises the counter to the germ's own number and fades
		// that germ to alpha 0.
		for (int i = 1; i <= 9; i++)
		{
			Host.Press("bgerm" + i, i);
			Assert.Equal(i.ToString(), Scene.Get<tk2dTextMesh>("count_bloodtest").text);
			Assert.Equal(0, Scene.Get<tk2dSprite>("bgerm" + i).color.a);
		}
		// A second press on germ 3 must leave the count at 9, so each germ counts once, and the
		// cells stay active.
		Host.Press("bgerm3", 3);
		Assert.Equal("9", Scene.Get<tk2dTextMesh>("count_bloodtest").text);
		Assert.True(cells.All(c => c.activeSelf));

		// The tenth kill hides all eight cells and loads level 7 with no wait.
		Host.Press("bgerm10", 10);
		Assert.True(cells.All(c => !c.activeSelf));
		Assert.Equal(7, Host.LevelLoaded);
	}

	[Fact]
	public void XrayClipEndsThenTheImageGrowsAndTheNextLevelLoads()
	{
		Scene.Fresh("Xray");
		GameManager.Instance.isgril = true;
		Scene.Make("StartXray", typeof(tk2dSpriteAnimator));
		Scene.Make("bg", typeof(tk2dSprite));
		GameObject image = Scene.Make("Xrayimage");
		// The image starts at 0.2 scale so its growth can be measured.
		image.transform.localScale = new Vector3(0.2f, 0.2f, 1);
		Scene.Make("Xray", typeof(XrayScene));
		// Three seconds in, the girl's background shows and the image has grown but not reached
		// full size, and no level is loaded yet. About two seconds later it is at full scale and
		// level 5 is loaded.
		Host.Wait(3);
		Assert.True(Scene.Shows("bg", "gameplay4"));
		Assert.InRange(image.transform.localScale.x, 0.21f, 0.99f);
		Assert.Equal(-1, Host.LevelLoaded);
		Host.Wait(2.1f);
		Assert.Equal(Vector3.one, image.transform.localScale);
		Assert.Equal(5, Host.LevelLoaded);
	}

	[Fact]
	public void FinalSceneShowsTheChosenBandageGreetsAndOffersReplay()
	{
		// Runs once for each character. Of the three sequences given to the SDK, only the third
		// contains Heyzap, so the single Heyzap show line can only come from it.
		foreach (bool girl in new[] { false, true })
		{
			Scene.Fresh("Final");
			Scene.Sdk(new AdSequence { adSequence = new[] { AdNetwork.EMPTY } }, new AdSequence { adSequence = new[] { AdNetwork.EMPTY } },
				new AdSequence { adSequence = new[] { AdNetwork.HEYZAP, AdNetwork.CHARTBOOST } });
			GameManager.Instance.isgril = girl;
			// bandageSelected 3 must make the bandage sprite show finalBandage3.
			GameManager.Instance.bandageSelected = 3;
			foreach (string n in new[] { "bandage", "Character", "blink" }) Scene.Make(n, typeof(tk2dSprite));
			foreach (string n in new[] { "Hydocboy", "Hydocgirl" }) Scene.Make(n, typeof(AudioSource));
			GameObject final = Scene.Make("Final");
			Scene.Button("Replay", final, "Replay");
			final.AddComponent<FinalScene>();
			Host.Step();

			Assert.True(Scene.Shows("bandage", "finalBandage3"));
			// Exactly one of the two greeting sounds plays, chosen by the character.
			Assert.Equal(girl, Scene.Get<AudioSource>("Hydocgirl").isPlaying);
			Assert.Equal(!girl, Scene.Get<AudioSource>("Hydocboy").isPlaying);
			Assert.Equal(girl, Scene.Shows("Character", "girl_03"));
			Assert.Equal(1, Scene.Count("Heyzap: show interstitial default"));
			Host.Press("Replay");
			// Replay must load level 0.
			Assert.Equal(0, Host.LevelLoaded);
		}
	}

	[Fact]
	public void BovieCleansEachSpotOnceAndTheBoardPraisesAtTenInEachRound()
	{
		Scene.Fresh("Bovie");
		// The second round comes after the first in the same run, with GameManager kept.
		for (int round = 0; round < 2; round++)
		{
			// Each round builds its placeholders afresh after the scene start.
			Host.StartScene("Bovie");
			foreach (string n in new[] { "Bgstory", "Welldone", "BtnPress" }) Scene.Make(n, typeof(AudioSource));
			string[] hints = { "indicationbovie", "indicationbovie1", "indicationbovie2", "indicationbovie3" };
			foreach (string n in hints) Scene.Make(n);
			// Nine spots, so the count runs from its start of 1 to 10.
			string[] spots = { "Blood1", "Blood2", "Blood3", "Blood4", "Blood5", "Blood1", "Blood2", "Blood3", "Blood4" };
			// The spots are spaced 1.5 apart along y -1 from x -6, so the tool passes over them
			// one at a time.
			GameObject[] placed = spots.Select((n, i) => Scene.MakeAt(n, new Vector3(-6 + i * 1.5f, -1, 0), typeof(BoxCollider))).ToArray();
			Scene.MakeAt("Bovie", new Vector3(0, 2, 0), typeof(DragTool), typeof(Test));
			GameObject board = Scene.Make("Board");
			Scene.Button("Forward", board, "forward1");
			board.AddComponent<Board>();
			Host.Step();
			Assert.False(GameObject.Find("Forward"));

			// The first spot reached by the Bovie is removed, the first two hints hide while the
			// last two remain, and counter1 reads 2.
			Scene.DragTo("Bovie", placed[0].transform.position);
			Host.Step();
			Assert.False(placed[0]);
			Assert.False(GameObject.Find("indicationbovie") || GameObject.Find("indicationbovie1"));
			Assert.True(GameObject.Find("indicationbovie2") && GameObject.Find("indicationbovie3"));
			Assert.Equal(2, GameManager.Instance.counter1);

			// The mouse button stays down from the earlier DragTo, so moving the mouse keeps
			// dragging the tool over each remaining spot, with two steps at each.
			for (int i = 1; i < placed.Length; i++)
			{
				Scene.MouseAt(placed[i].transform.position);
				Host.Step(2);
			}
			Scene.Release();
			Assert.True(placed.All(p => !p));
			// Praise and Forward must appear in the second round too, even though GameManager
			// outlives the first round. Forward loads level 5 both times.
			Assert.True(GameObject.Find("Welldone") && GameObject.Find("Forward"));
			Host.Press("Forward");
			Assert.Equal(5, Host.LevelLoaded);
		}
	}
}

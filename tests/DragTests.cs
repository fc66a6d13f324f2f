/*
 * Checks the drag components by pressing the mouse on an object, moving it frame by frame with
 * DragBy and letting go with Scene.Release. Each test builds its own objects in a fresh scene and
 * then asserts positions, playing sounds, child counts and GameManager flags for one kind of drag:
 * Drag going back home and stopping tweens and sounds, DragTool staying where dropped, DragHandle
 * keeping to its rail, DragColor and DragLine leaving marks, and DragCorn emptying the bowls in
 * order.
 */
using UnityEngine;
using Xunit;

public class DragTests
{
	static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

	static void Near(Vector3 expected, Vector3 actual)
	{
		// Positions come from float sums, so they are compared to four decimal places.
		Assert.Equal(expected.x, actual.x, 4);
		Assert.Equal(expected.y, actual.y, 4);
		Assert.Equal(expected.z, actual.z, 4);
	}

	// Presses the object off its centre by grab, then moves the mouse by each step in turn.
	static void DragBy(string name, Vector3 grab, params Vector3[] steps)
	{
		// The mouse starts from the object's position at call time; the press and each step take
		// one frame, and nothing is released here, so callers call Scene.Release when they need
		// it.
		Vector3 mouse = At(name) + grab;
		Scene.MouseAt(mouse);
		Host.MouseDown();
		Host.Step();
		foreach (Vector3 step in steps)
		{
			mouse = mouse + step;
			Scene.MouseAt(mouse);
			Host.Step();
		}
	}

	[Fact]
	public void DragFollowsKeepingTheGrabStopsTweensAndReturnsToItsStart()
	{
		Scene.Fresh();
		GameObject tool = Scene.MakeAt("Tool", new Vector3(1, 1, 0), typeof(Drag));
		iTween.MoveTo(tool, iTween.Hash("y", 2, "time", 10f));
		// Two frames of the ten-second tween move the tool toward y 2 first, so the start captured
		// next is mid-tween; coming back to exactly this point after ten more frames shows that
		// the tween no longer runs.
		Host.Step(2);
		Vector3 start = At("Tool");
		// The tool is grabbed 0.2, 0.1 off centre and moved by (1, -1), and it must move by
		// exactly (1, -1), so the grab offset is kept and the centre does not jump to the mouse.
		DragBy("Tool", new Vector3(0.2f, 0.1f, 0), new Vector3(1, -1, 0));
		Near(start + new Vector3(1, -1, 0), At("Tool"));
		Scene.Release();
		Host.Step(10);
		Assert.Equal(start, At("Tool"));
	}

	[Fact]
	public void ReleasingTheAntisepticOrTheCottonStopsTheRubbingSound()
	{
		Scene.Fresh();
		AudioSource soap = Scene.Make("soapApply", typeof(AudioSource)).GetComponent<AudioSource>();
		string[] tools = { "Other", "Scissor", "CottonCleanBlood" };
		// The tools are spread along x at -2, 0 and 2, so each press lands on one tool.
		for (int i = 0; i < tools.Length; i++) Scene.MakeAt(tools[i], new Vector3(2 * i - 2, 0, 0), typeof(Drag));
		foreach (string tool in tools)
		{
			soap.Play();
			DragBy(tool, Vector3.zero);
			Scene.Release();
			// Of the three, only the tool named Other leaves the rubbing sound playing after
			// release.
			Assert.Equal(tool == "Other", soap.isPlaying);
		}
	}

	[Fact]
	public void ToolStaysWhereDroppedAndTheHandleKeepsToItsRail()
	{
		Scene.Fresh();
		Scene.MakeAt("Tool", new Vector3(-2, 1, 0), typeof(DragTool));
		// The tool starts at (-2, 1), is moved by (1, 0.5) and ends at (-1, 1.5) after release, so
		// it neither jumps to the grab point nor goes back.
		DragBy("Tool", new Vector3(0.3f, 0, 0), new Vector3(1, 0.5f, 0));
		Scene.Release();
		Near(new Vector3(-1, 1.5f, 0), At("Tool"));

		Scene.MakeAt("Handle", new Vector3(0.5f, -2, 0), typeof(DragHandle));
		DragBy("Handle", Vector3.zero, new Vector3(1, -0.5f, 0));
		Assert.Equal(0.09928334f, At("Handle").x);
		Assert.Equal(-2.5f, At("Handle").y, 4);
		// The first drag, by (1, -0.5), set y to -2.5; this drag moves up by 2 and still leaves y
		// at -2.5.
		DragBy("Handle", Vector3.zero, new Vector3(0, 2, 0));
		Assert.Equal(-2.5f, At("Handle").y, 4);
	}

	[Fact]
	public void ColourLeavesMaskClonesAndTheLineGainsPoints()
	{
		Scene.Fresh();
		GameObject clones = Scene.Make("MaskClone");
		Scene.Make("DepthMask", typeof(tk2dSprite));
		Scene.MakeAt("Brush", new Vector3(-1, 0, 0), typeof(DragColor));
		// Three moves of 0.1 leave three clones under MaskClone, the newest at the brush's
		// position and each with a sprite.
		DragBy("Brush", Vector3.zero, new Vector3(0.1f, 0, 0), new Vector3(0.1f, 0, 0), new Vector3(0.1f, 0, 0));
		Assert.Equal(3, clones.transform.childCount);
		Near(At("Brush"), clones.transform.GetChild(2).position);
		Assert.NotNull(clones.transform.GetChild(2).GetComponent<tk2dSprite>());
		// The cursor is hidden while colouring and shown again on release.
		Assert.False(Screen.showCursor);
		Scene.Release();
		Assert.True(Screen.showCursor);

		Scene.MakeAt("Pen", new Vector3(1, 0, 0), typeof(DragLine));
		DragBy("Pen", Vector3.zero, new Vector3(0, 0.1f, 0), new Vector3(0, 0.1f, 0));
		// Two moves of the pen give two line points.
		Assert.Equal(2, Scene.Get<LineRenderer>("Pen").positionCount);
	}

	[Fact]
	public void DraggingOverCornEmptiesEachBowlAndTheThirdEndsInPraise()
	{
		Scene.Fresh("Corn");
		foreach (string n in new[] { "IndicationHand", "CornFall", "CornFallBowl1", "CornFallBowl2", "CornFallBowl3" }) Scene.Make(n);
		foreach (string n in new[] { "Clickcorn", "CompleteSound" }) Scene.Make(n, typeof(AudioSource));
		Scene.Make("Nuggets", typeof(Renderer), typeof(ParticleSystem));
		GameManager.Instance.greatjob = Scene.Make("GreatJob");
		GameManager.Instance.forward = Scene.Make("Forward");
		GameManager.Instance.greatjob.SetActive(false);
		GameManager.Instance.forward.SetActive(false);
		GameObject[] bowls = new GameObject[3];
		for (int b = 0; b < 3; b++)
		{
			bowls[b] = Scene.Make("Bowl" + b);
			// Kernel k of bowl b sits at y 1 and x -2 + 1.5b + 0.5k: bowl 0 at -2 and -1.5, bowl 1
			// at -0.5 and 0, bowl 2 at 1 and 1.5.
			for (int k = 0; k < 2; k++)
				Scene.MakeAt("Kernel", new Vector3(-2 + b * 1.5f + k * 0.5f, 1, 0), typeof(BoxCollider2D)).transform.parent = bowls[b].transform;
		}
		Scene.MakeAt("Spoon", new Vector3(0, -2, 0), typeof(DragCorn));
		Host.Step();

		GameManager.Instance.readytopress = true;
		GameManager.Instance.corn1 = true;
		GameManager.Instance.currentcorn = bowls[0];
		// From (0, -2) the move of (-2, 3) ends on the first kernel of bowl 0, which moves under
		// CornFall; the hand is gone, the click sound plays and one kernel is left.
		DragBy("Spoon", Vector3.zero, new Vector3(-2, 3, 0));
		Assert.Equal(GameObject.Find("CornFall").transform, Scene.Get<Transform>("Kernel").parent);
		Assert.False(GameObject.Find("IndicationHand"));
		Assert.True(Scene.Get<AudioSource>("Clickcorn").isPlaying);
		Assert.Equal(1, bowls[0].transform.childCount);
		// Moving on to the second kernel empties bowl 0 and moves the flags from corn1 to corn2.
		Scene.MouseAt(new Vector3(-1.5f, 1, 0));
		Host.Step();
		Assert.Equal(0, bowls[0].transform.childCount);
		Assert.True(GameManager.Instance.corn2 && !GameManager.Instance.corn1 && !GameManager.Instance.readytopress);
		Host.Wait(1.1f);
		Assert.Equal(-10, At("CornFallBowl1").x);
		Assert.Equal(500, GameObject.Find("CornFallBowl1").transform.localEulerAngles.z);
		Assert.Equal(-0.714322f, GameObject.Find("CornFall").transform.GetChild(0).position.y, 4);
		Scene.Release();

		for (int b = 1; b < 3; b++)
		{
			GameManager.Instance.readytopress = true;
			GameManager.Instance.corn2start = b == 1;
			GameManager.Instance.corn3start = b == 2;
			GameManager.Instance.currentcorn = bowls[b];
			// With the spoon starting from (0, -2), the first step lands on the first kernel of
			// bowl b and the second step of 0.5 lands on the other.
			DragBy("Spoon", Vector3.zero, new Vector3(-2 + b * 1.5f, 3, 0), new Vector3(0.5f, 0, 0));
			Scene.Release();
		}
		// After the third bowl, corn3 is set, both start flags are cleared, and the praise
		// objects, the sound and the particles are active.
		Assert.True(GameManager.Instance.corn3 && !GameManager.Instance.corn2start && !GameManager.Instance.corn3start);
		Assert.True(GameObject.Find("GreatJob") && GameObject.Find("Forward"));
		Assert.True(Scene.Get<AudioSource>("CompleteSound").isPlaying && Scene.Get<ParticleSystem>("Nuggets").isPlaying);
		// After a further 2.1 seconds GreatJob has scale one.
		Host.Wait(2.1f);
		Assert.Equal(Vector3.one, GameObject.Find("GreatJob").transform.localScale);
		Assert.Equal(-10, At("CornFallBowl3").x);
	}
}

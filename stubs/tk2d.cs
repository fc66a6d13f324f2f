// Stand-in for 2D Toolkit (plain, not its code): blank placeholder sprites, with no art. A
// collection answers each sprite name with the same id every time, as a set of blank sprites that
// holds every name; sprite 0, which a sprite shows at first, is the blank itself. An animation
// clip ends after a fixed time.
using System;
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public List<string> spriteNames = new List<string> { "blank" };

	public int GetSpriteIdByName(string name)
	{
		if (!spriteNames.Contains(name)) spriteNames.Add(name);
		return spriteNames.IndexOf(name);
	}
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();
	public int spriteId;
	public Vector3 scale = Vector3.one;
	public int SortingOrder;

	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }

	// A blank sprite is one unit square, times its scale, in its own space.
	public Bounds GetBounds() { return new Bounds(Vector3.zero, new Vector3(scale.x, scale.y, 0)); }
}

public class tk2dSpriteAnimationClip
{
	public string name;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	private const float ClipSeconds = 1f;

	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;

	private tk2dSpriteAnimationClip playing;
	private float left;

	public void Play() { Play("default"); }

	public void Play(string name)
	{
		playing = new tk2dSpriteAnimationClip { name = name };
		left = ClipSeconds;
	}

	// Blank clips have no frames to show.
	public void SetFrame(int frame) { }

	void Update()
	{
		if (playing == null) return;
		left -= Host.DeltaTime;
		if (left > 1e-4f) return;
		tk2dSpriteAnimationClip clip = playing;
		playing = null;
		if (AnimationCompleted != null) AnimationCompleted(this, clip);
	}
}

/// <summary>A scene button: Host.Press sends messageName to targetObject.</summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
}

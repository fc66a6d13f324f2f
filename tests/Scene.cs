using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a scene as Unity would load it: blank placeholder objects by name, scripts whose
/// inspector fields are set before their Awake, and the host's input.
/// </summary>
static class Scene
{
	// Far from every drop zone and from the screen.
	public static readonly Vector3 Away = new Vector3(20, 20, 0);

	/// <summary>A fresh run: engine, saved settings and the game's singletons back to their start.</summary>
	public static void Fresh(string name = "Test")
	{
		Host.Echo = false;
		Host.Reset();
		foreach (Type t in new[] { typeof(GameManager), typeof(AdsHandler), typeof(GSSdk), typeof(BgSoundController), typeof(LeadboltController) })
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Where(f => !f.IsLiteral))
				f.SetValue(null, null);
		Host.StartScene(name);
	}

	/// <summary>A placeholder with these components, away from everything unless placed.</summary>
	public static GameObject Make(string name, params Type[] components) { return MakeAt(name, Away, components); }

	public static GameObject MakeAt(string name, Vector3 position, params Type[] components)
	{
		GameObject g = new GameObject(name);
		g.transform.position = position;
		foreach (Type t in components) g.AddComponent(t);
		return g;
	}

	public static T Add<T>(string name, Action<T> inspector) where T : Component { return Host.Add(new GameObject(name), inspector); }

	/// <summary>The ads and analytics hub with a tracker, Google Play ids and these sequences.</summary>
	public static GSSdk Sdk(params AdSequence[] sequences)
	{
		GameObject hub = new GameObject("GSSdk");
		GoogleAnalyticsV3 tracker = hub.AddComponent<GoogleAnalyticsV3>();
		return Host.Add<GSSdk>(hub, s =>
		{
			s.googleAnalytics = tracker;
			s.adSequences = sequences;
			s.gpAdmobInterstitialID = "gp-interstitial";
			s.gpChartboostID = "gp-chartboost";
		});
	}

	/// <summary>Makes the placeholder of that name, or the one there is, a button that messages the target.</summary>
	public static void Button(string name, GameObject target, string message)
	{
		tk2dButton b = (GameObject.Find(name) ?? Make(name)).AddComponent<tk2dButton>();
		b.targetObject = target;
		b.messageName = message;
	}

	public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

	public static bool Printed(string line) { return Host.Output.Contains(line); }

	public static int Count(string line) { return Host.Output.Count(l => l == line); }

	public static bool Shows(string spriteObject, string spriteName)
	{
		tk2dSprite s = Get<tk2dSprite>(spriteObject);
		return s.spriteId == s.Collection.GetSpriteIdByName(spriteName);
	}

	public static void MouseAt(Vector3 world)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(world);
		Host.MouseMove(p.x, p.y);
	}

	/// <summary>Presses on the object's centre, drags it to a world point and holds it there.</summary>
	public static void DragTo(string name, Vector3 to, int frames = 1)
	{
		Vector3 from = GameObject.Find(name).transform.position;
		MouseAt(from);
		Host.MouseDown();
		Host.Step();
		MouseAt(to);
		Host.Step(frames);
	}

	/// <summary>Drags the object to a world point, holds it there for some frames and lets go.</summary>
	public static void Drop(string name, float x, float y, int holdFrames = 1)
	{
		DragTo(name, new Vector3(x, y, 0), holdFrames);
		Release();
	}

	public static void Release()
	{
		Host.MouseUp();
		Host.Step();
	}
}

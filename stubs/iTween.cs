// Stand-in for iTween (a small working replacement, not its code). Each tween is a component on the
// object it moves, so it advances in that object's Update on the simulated clock. Keys are read in
// any letter case: x, y, z, position, time (1 s when absent), speed, easeType, loopType,
// oncomplete, oncompletetarget. A new tween of the same kind on an object replaces the running one.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutQuad, easeOutSine, easeInBack, easeOutBack, easeInOutBounce }

	public enum LoopType { none, loop, pingPong }

	private enum Kind { Move, Scale, Rotate, Punch }

	private Kind kind;
	private Vector3 from, to;
	private float duration, elapsed;
	private EaseType ease;
	private LoopType loop;
	private string oncomplete;
	private GameObject oncompleteTarget;
	private bool stopped;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		// An odd trailing argument is dropped here, while real iTween's Hash logs an error and
		// returns null for an odd count.
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, args); }

	// Shakes the scale by the amounts given and returns it to where it started.
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, Kind.Punch, args); }

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in Running(target)) tween.Finish();
	}

	private static iTween[] Running(GameObject target)
	{
		return target.components.OfType<iTween>().Where(t => !t.stopped && !t.destroyed).ToArray();
	}

	private static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		foreach (iTween old in Running(target).Where(t => t.kind == kind)) old.Finish();
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = tween.Value;
		if (kind == Kind.Punch) tween.to = new Vector3(Number(args, "x", 0), Number(args, "y", 0), Number(args, "z", 0));
		else if (args.ContainsKey("position")) tween.to = (Vector3)args["position"];
		else tween.to = new Vector3(Number(args, "x", tween.from.x), Number(args, "y", tween.from.y), Number(args, "z", tween.from.z));
		tween.duration = args.ContainsKey("speed") && kind != Kind.Punch
			? (tween.to - tween.from).magnitude / Number(args, "speed", 1)
			: Number(args, "time", 1);
		// An absent easeType gives linear here, while real iTween defaults to easeOutExpo, which
		// this stub's six-curve EaseType does not have.
		tween.ease = args.ContainsKey("easeType") ? (EaseType)args["easeType"] : EaseType.linear;
		tween.loop = args.ContainsKey("loopType") ? (LoopType)args["loopType"] : LoopType.none;
		tween.oncomplete = args["oncomplete"] as string;
		tween.oncompleteTarget = args["oncompletetarget"] as GameObject;
	}

	private static float Number(Hashtable args, string key, float absent)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : absent;
	}

	private Vector3 Value
	{
		get
		{
			switch (kind)
			{
			case Kind.Move: return transform.position;
			case Kind.Rotate: return transform.localEulerAngles;
			default: return transform.localScale;
			}
		}
		set
		{
			switch (kind)
			{
			case Kind.Move: transform.position = value; break;
			case Kind.Rotate: transform.localEulerAngles = value; break;
			default: transform.localScale = value; break;
			}
		}
	}

	void Update()
	{
		if (stopped) return;
		elapsed += Host.DeltaTime;
		float p = elapsed + 1e-4f >= duration ? 1 : elapsed / duration;
		if (kind == Kind.Punch)
			Value = p >= 1 ? from : from + to * (float)(Math.Sin(p * Math.PI * 4) * (1 - p));
		else
			Value = p >= 1 ? to : Vector3.Lerp(from, to, Eased(p));
		if (p < 1) return;
		if (loop == LoopType.none)
		{
			Finish();
			if (!string.IsNullOrEmpty(oncomplete)) (oncompleteTarget ?? gameObject).SendMessage(oncomplete);
			return;
		}
		elapsed = 0;
		if (loop == LoopType.pingPong)
		{
			Vector3 back = from;
			from = to;
			to = back;
		}
		else Value = from;
	}

	private void Finish()
	{
		stopped = true;
		Destroy(this);
	}

	private float Eased(float p)
	{
		const float back = 1.70158f;
		switch (ease)
		{
		case EaseType.easeOutQuad: return 1 - (1 - p) * (1 - p);
		case EaseType.easeOutSine: return (float)Math.Sin(p * Math.PI / 2);
		case EaseType.easeInBack: return p * p * ((back + 1) * p - back);
		case EaseType.easeOutBack: { float q = p - 1; return q * q * ((back + 1) * q + back) + 1; }
		case EaseType.easeInOutBounce: return p < 0.5f ? (1 - BounceOut(1 - 2 * p)) / 2 : (1 + BounceOut(2 * p - 1)) / 2;
		default: return p;
		}
	}

	private static float BounceOut(float p)
	{
		const float k = 7.5625f;
		if (p < 1 / 2.75f) return k * p * p;
		if (p < 2 / 2.75f) { p -= 1.5f / 2.75f; return k * p * p + 0.75f; }
		if (p < 2.5f / 2.75f) { p -= 2.25f / 2.75f; return k * p * p + 0.9375f; }
		p -= 2.625f / 2.75f;
		return k * p * p + 0.984375f;
	}
}

// Stand-in for the Unity engine (plain, not Unity's code): the host's side. Host is not part of
// Unity's API. The example and the tests call it in Unity's place to start a scene, step frames on
// a simulated clock, move and press the mouse, press keys and scene buttons, and set the platform;
// it runs the scripts' life cycle in Unity's order and keeps what the stand-ins print.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float DeltaTime = 0.02f;

		internal sealed class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator steps;
			internal int frame;
			internal double resumeAt;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static int? levelAsked;
		internal static Vector3 mouse;
		internal static bool mouseHeld, mouseDown, mouseUp;
		internal static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();

		private static int frame;
		private static bool pendingDown, pendingUp;
		private static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>();
		private static readonly List<Action> pendingPresses = new List<Action>();
		private static GameObject mouseTarget;
		private static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		private static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		/// <summary>Every line printed by Debug and by the stand-ins, in order.</summary>
		public static readonly List<string> Output = new List<string>();

		/// <summary>Whether printed lines also go to the console.</summary>
		public static bool Echo = true;

		/// <summary>The level that the last Application.LoadLevel loaded, or -1.</summary>
		public static int LevelLoaded { get; private set; } = -1;

		public static RuntimePlatform Platform { get; set; } = RuntimePlatform.LinuxPlayer;

		internal static double Time { get { return frame * (double)DeltaTime; } }

		/// <summary>A new run: no objects, saved settings, printed lines or input, the clock at 0.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects.ToList()) Kill(g);
			doomed.Clear();
			routines.Clear();
			PlayerPrefs.values.Clear();
			Output.Clear();
			frame = 0;
			levelAsked = null;
			LevelLoaded = -1;
			Platform = RuntimePlatform.LinuxPlayer;
			mouse = Vector3.zero;
			mouseHeld = mouseDown = mouseUp = pendingDown = pendingUp = false;
			keysHeld.Clear();
			keysDown.Clear();
			pendingKeys.Clear();
			pendingPresses.Clear();
			touching.Clear();
			Screen.showCursor = true;
			Application.loadedLevelName = string.Empty;
			ChartboostSDK.CBExternal.initialized = false;
			AdColony.Reset();
		}

		/// <summary>Clears the scene but for the objects kept across loads, and names the new one.</summary>
		public static void StartScene(string name)
		{
			ClearScene();
			Application.loadedLevelName = name;
			LevelLoaded = -1;
		}

		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++) Frame();
		}

		/// <summary>
		/// Adds a script whose fields are set, as Unity sets them from the scene, before its Awake.
		/// </summary>
		public static T Add<T>(GameObject g, Action<T> inspector) where T : Component
		{
			bool active = g.activeSelf;
			g.SetActive(false);
			T c = g.AddComponent<T>();
			inspector(c);
			g.SetActive(active);
			return c;
		}

		/// <summary>Steps the frames that make up this many simulated seconds.</summary>
		public static void Wait(float seconds)
		{
			Step((int)Math.Ceiling(seconds / DeltaTime - 1e-4));
		}

		/// <summary>Moves the mouse to a point of the screen, in pixels from its bottom left.</summary>
		public static void MouseMove(float x, float y) { mouse = new Vector3(x, y, 0); }

		public static void MouseDown() { mouseHeld = true; pendingDown = true; }
		public static void MouseUp() { mouseHeld = false; pendingUp = true; }

		/// <summary>Presses a key, which stays held for the rest of the run.</summary>
		public static void KeyDown(KeyCode key) { keysHeld.Add(key); pendingKeys.Add(key); }

		/// <summary>
		/// Presses the scene button (tk2dButton) on the active object of that name, in the next
		/// frame, which this call steps: its message goes to its target, with the value if one is
		/// given. A missing or destroyed button does nothing.
		/// </summary>
		public static void Press(string buttonObject, object value = null)
		{
			pendingPresses.Add(() =>
			{
				GameObject g = GameObject.Find(buttonObject);
				tk2dButton button = g ? g.GetComponent<tk2dButton>() : null;
				if (button) button.targetObject.SendMessage(button.messageName, value);
			});
			Step();
		}

		internal static void Print(string line)
		{
			Output.Add(line);
			if (Echo) Console.WriteLine(line);
		}

		// Unity's order: Start, physics, input, Update, coroutines, then destruction and scene loads.
		private static void Frame()
		{
			mouseDown = pendingDown;
			mouseUp = pendingUp;
			pendingDown = pendingUp = false;
			keysDown = new HashSet<KeyCode>(pendingKeys);
			pendingKeys.Clear();

			foreach (MonoBehaviour b in Behaviours())
				if (b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy && !Doomed(b))
				{
					b.started = true;
					Call(b, "Start", null);
				}
			List<MonoBehaviour> updating = Behaviours().Where(b => b.started).ToList();

			Triggers();
			MouseEvents();
			List<Action> presses = pendingPresses.ToList();
			pendingPresses.Clear();
			foreach (Action press in presses) press();

			foreach (MonoBehaviour b in updating)
				if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy && !Doomed(b)) Call(b, "Update", null);

			foreach (Routine r in routines.ToList())
			{
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frame && Time + 1e-5 >= r.resumeAt) Advance(r);
			}

			while (doomed.Count > 0)
			{
				List<Object> now = doomed.ToList();
				doomed.Clear();
				foreach (Object o in now) Kill(o);
			}
			if (levelAsked.HasValue)
			{
				LevelLoaded = levelAsked.Value;
				levelAsked = null;
				ClearScene();
			}
			mouseDown = mouseUp = false;
			keysDown.Clear();
			frame++;
		}

		internal static void Advance(Routine r)
		{
			if (!r.steps.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.frame = frame;
			r.resumeAt = wait == null ? 0 : Time + wait.seconds;
		}

		// Whether the script or its object waits for destruction at the end of the frame.
		private static bool Doomed(MonoBehaviour b)
		{
			return doomed.Contains(b) || doomed.Contains(b.gameObject);
		}

		private static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.ToList().SelectMany(g => g.components.ToList()).OfType<MonoBehaviour>();
		}

		// Awake for each script of an active object that has not had it yet, its children too.
		internal static void Awaken(GameObject g)
		{
			if (!g.activeInHierarchy) return;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				if (!b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake", null);
				}
			foreach (Transform child in g.transform.children.ToList()) Awaken(child.gameObject);
		}

		// Calls the named method on each script of the object that has one; true if any had it.
		internal static bool Send(GameObject g, string methodName, object value)
		{
			bool received = false;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				received |= Call(b, methodName, value);
			return received;
		}

		private static bool Call(MonoBehaviour b, string methodName, object value)
		{
			MethodInfo[] found;
			if (!methods.TryGetValue((b.GetType(), methodName), out found))
			{
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == methodName && m.GetParameters().Length <= 1));
				methods[(b.GetType(), methodName)] = found = list.ToArray();
			}
			if (found.Length == 0) return false;
			MethodInfo method = found[0];
			object[] args = new object[0];
			if (method.GetParameters().Length == 1)
			{
				Type type = method.GetParameters()[0].ParameterType;
				args = new[] { value ?? (type.IsValueType ? Activator.CreateInstance(type) : null) };
			}
			method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}

		private static void Kill(Object o)
		{
			if (o.destroyed) return;
			GameObject g = o as GameObject;
			if (g != null)
			{
				foreach (Transform child in g.transform.children.ToList()) Kill(child.gameObject);
				if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
				foreach (Component c in g.components) c.destroyed = true;
				g.destroyed = true;
				objects.Remove(g);
			}
			else if (!(o is Transform))
			{
				Component c = (Component)o;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		private static void ClearScene()
		{
			foreach (GameObject g in objects.ToList())
				if (g.transform.parent == null && !g.dontDestroyOnLoad) Kill(g);
			mouseTarget = null;
		}

		// A box's world centre and half its size, from its centre and size in the object's space.
		private static Vector3 Area(Transform t, Vector3 center, Vector3 size, out Vector3 half)
		{
			Vector3 s = t.lossyScale;
			half = new Vector3(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2, 0);
			return t.TransformPoint(center);
		}

		// Whether a box holds a world point, in x and y.
		internal static bool Holds(Transform t, Vector3 center, Vector3 size, Vector2 point)
		{
			Vector3 half, c = Area(t, center, size, out half);
			return Math.Abs(point.x - c.x) < half.x && Math.Abs(point.y - c.y) < half.y;
		}

		private static List<BoxCollider> Boxes()
		{
			return objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<BoxCollider>()).Where(b => b).ToList();
		}

		// OnTriggerEnter to both objects when two boxes begin to overlap in x and y.
		private static void Triggers()
		{
			List<BoxCollider> boxes = Boxes();
			HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					Vector3 ha, hb, ca = Area(a.transform, a.center, a.size, out ha), cb = Area(b.transform, b.center, b.size, out hb);
					if (Math.Abs(ca.x - cb.x) > ha.x + hb.x || Math.Abs(ca.y - cb.y) > ha.y + hb.y) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					Send(a.gameObject, "OnTriggerEnter", b);
					Send(b.gameObject, "OnTriggerEnter", a);
				}
			touching = now;
		}

		// The mouse goes to the nearest box under it: OnMouseDown, OnMouseDrag while held, OnMouseUp.
		private static void MouseEvents()
		{
			if (mouseDown)
			{
				Vector3 world = Camera.main.ScreenToWorldPoint(mouse);
				BoxCollider hit = Boxes().Where(b => Holds(b.transform, b.center, b.size, world))
					.OrderBy(b => b.transform.TransformPoint(b.center).z).FirstOrDefault();
				mouseTarget = hit ? hit.gameObject : null;
				if (mouseTarget) Send(mouseTarget, "OnMouseDown", null);
			}
			else if (mouseHeld && mouseTarget) Send(mouseTarget, "OnMouseDrag", null);
			if (mouseUp && mouseTarget)
			{
				Send(mouseTarget, "OnMouseUp", null);
				mouseTarget = null;
			}
		}
	}
}

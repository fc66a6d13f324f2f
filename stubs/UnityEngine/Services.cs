// Stand-in for the Unity engine (plain, not Unity's code): application, screen, input, log, saved
// settings, coroutine waits and the Android Java bridge. What would reach the device is printed.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform { get { return Host.Platform; } }

		// The name the host gave the scene that is running.
		public static string loadedLevelName { get; internal set; } = string.Empty;

		// Recorded now; the scene is cleared at the end of the frame.
		public static void LoadLevel(int index)
		{
			Host.levelAsked = index;
			Host.Print("LoadLevel " + index);
		}

		public static void OpenURL(string url) { Host.Print("OpenURL " + url); }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
		public static bool showCursor { get; set; } = true;
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Host.mouse; } }

		public static bool GetMouseButtonDown(int button) { return button == 0 && Host.mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Host.mouseUp; }

		public static bool GetKey(KeyCode key) { return Host.keysHeld.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Host.keysDown.Contains(key); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Print(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Host.Print("Error: " + message); }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static void SetInt(string key, int value) { values[key] = value; }
		public static int GetInt(string key) { int v; return values.TryGetValue(key, out v) ? v : 0; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// There is no Java here: each call is printed, and CallStatic/GetStatic hand back an object
	/// that stands for what Java would return.
	/// </summary>
	public class AndroidJavaObject
	{
		protected readonly string path;

		public AndroidJavaObject(string path) { this.path = path; }

		public void Call(string methodName, params object[] args)
		{
			Host.Print("Java " + path + "." + methodName + "(" + string.Join(", ", args.Select(a => a.ToString())) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { Host.Print("Java class " + className); }

		public T CallStatic<T>(string methodName, params object[] args) where T : AndroidJavaObject
		{
			Call(methodName, args);
			return (T)new AndroidJavaObject(path + "." + methodName + "()");
		}

		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
		{
			return (T)new AndroidJavaObject(path + "." + fieldName);
		}
	}
}

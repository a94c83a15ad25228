// Plain stand-in for the Unity engine: time, the application and its scenes, saved prefs, input,
// the immediate-mode GUI, the screen, resources and the log. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1f;

		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Engine.clock; } }
		// Scaled time since the last scene load: it stands still while timeScale is 0.
		public static float timeSinceLevelLoad { get { return (float)(Engine.clock - Engine.levelStart); } }
		public static float timeScale { get { return scale; } set { scale = value; } }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";
		public static int levelCount { get { return Host.Scenes.Count; } }

		// Loads at the end of the frame.
		public static void LoadLevel(int index) { Engine.RequestScene(index); }

		public static void LoadLevel(string name)
		{
			int index = Host.Scenes.IndexOf(name);
			if (index < 0)
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				Engine.RequestScene(index);
		}

		public static void Quit()
		{
			foreach (MonoBehaviour b in Engine.Behaviours())
				if (b.gameObject.activeInHierarchy) Engine.Call(b, "OnApplicationQuit");
			Host.HasQuit = true;
			Console.WriteLine("Application.Quit");
		}

		public static void OpenURL(string url)
		{
			Host.OpenedURLs.Add(url);
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out int value) ? value : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public enum KeyCode { Escape = 27 }

	// Holds what the host pressed or clicked for the coming frame.
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool mouseDown;
		internal static Vector2? guiClick;

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

		internal static void Clear()
		{
			keys.Clear();
			mouseDown = false;
			guiClick = null;
		}
	}

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public int fontSize;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();
	}

	// Draws nothing; a button is true in the frame in which the host clicked inside it, and the
	// first such button takes the click.
	public static class GUI
	{
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if (!Input.guiClick.HasValue || !position.Contains(Input.guiClick.Value)) return false;
			Input.guiClick = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image) { }
		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	// Finds assets by file name in the Resources folder beside the build output.
	public static class Resources
	{
		public static Object Load(string path) { return Load<Texture2D>(path); }

		public static T Load<T>(string path) where T : Object
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, path + ".*").Length == 0) return null;
			T asset = (T)Activator.CreateInstance(typeof(T) == typeof(Object) ? typeof(Texture2D) : typeof(T));
			asset.name = path;
			return asset;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}
}

// Plain stand-in for the Unity engine: the host's side, what the Unity player does for a user.
// This is not Unity API: a host (the example, a test) sets the scene list and the code that builds
// each scene, runs frames, presses keys, clicks, pauses the app, reads back what the game asked the
// device to do, and resets everything between runs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		// The build settings' scene list, by build index.
		public static readonly List<string> Scenes = new List<string>();
		// Called with the build index after a scene load, to build that scene's objects.
		public static Action<int> BuildScene;
		// 64 frames a second: exact in binary, so summed frame times do not drift.
		public static float FrameLength = 1f / 64;
		public static bool HasQuit;
		public static readonly List<string> OpenedURLs = new List<string>();

		// Opens a scene at once, as the player does at launch: the old one goes, BuildScene builds it.
		public static void StartScene(int index) { Engine.LoadScene(index); }

		public static void Frame() { Engine.Frame(FrameLength); }

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) Frame();
		}

		// Runs frames for that much real time.
		public static void Seconds(float seconds) { Frames((int)Math.Ceiling(seconds / FrameLength)); }

		// The key is down (and up) in the next frame.
		public static void Press(KeyCode key) { Input.keys.Add(key); }

		// A tap at a screen point (GUI coordinates, from the top left) in the next frame.
		public static void Click(float x, float y)
		{
			Input.mouseDown = true;
			Input.guiClick = new Vector2(x, y);
		}

		public static void ApplicationPause(bool paused)
		{
			foreach (MonoBehaviour b in Engine.Behaviours())
				if (b.gameObject.activeInHierarchy) Engine.Call(b, "OnApplicationPause", paused);
		}

		public static void Reset()
		{
			Engine.Reset();
			Scenes.Clear();
			BuildScene = null;
			FrameLength = 1f / 64;
			HasQuit = false;
			OpenedURLs.Clear();
			Time.timeScale = 1f;
			Time.deltaTime = 0f;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			PlayerPrefs.DeleteAll();
			Input.Clear();
			AudioListener.volume = 1f;
			AudioListener.pause = false;
			Screen.width = 1280;
			Screen.height = 720;
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
		}
	}
}

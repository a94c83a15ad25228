// Plain stand-in for the Unity engine: the player loop that sends the scripts their messages,
// runs coroutines and Invokes, destroys objects and loads scenes. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	internal static class Engine
	{
		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal string name;
			internal bool stopped;
			internal int frame;
			internal double resumeAt;
		}

		internal class Invocation
		{
			internal MonoBehaviour owner;
			internal string method;
			internal double due;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int? pendingScene;
		internal static double clock;
		internal static double levelStart;
		static int frame;
		// Unity's default fixed step, in scaled time, and the steps taken so far.
		const float FixedStep = 0.02f;
		static long fixedSteps;

		internal static void Frame(float length)
		{
			frame++;
			Time.deltaTime = length * Time.timeScale;
			clock += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours()) Tick(b, null);
			// Update runs here before the FixedUpdate steps below, and no LateUpdate is ever sent;
			// Unity runs FixedUpdate ahead of Update and sends LateUpdate after it.
			foreach (MonoBehaviour b in Behaviours()) Tick(b, "Update");
			// FixedUpdate once for each fixed step of scaled time that has passed, with deltaTime the
			// step, so none while timeScale is 0.
			float frameDelta = Time.deltaTime;
			for (Time.deltaTime = FixedStep; (fixedSteps + 1) * (double)FixedStep <= clock; fixedSteps++)
				foreach (MonoBehaviour b in Behaviours()) Tick(b, "FixedUpdate");
			Time.deltaTime = frameDelta;
			foreach (Routine r in routines.ToArray())
				if (!r.stopped && r.frame < frame && clock >= r.resumeAt && Runs(r.owner)) Step(r);
			routines.RemoveAll(r => r.stopped);
			foreach (Invocation i in invokes.ToArray())
				if (clock >= i.due && Runs(i.owner) && invokes.Remove(i)) Call(i.owner, i.method);
			foreach (MonoBehaviour b in Behaviours()) Tick(b, "OnGUI");
			foreach (KeyValuePair<Object, double> d in destroys.ToArray())
				if (clock >= d.Value && destroys.Remove(d)) DestroyNow(d.Key);
			if (pendingScene.HasValue) LoadScene(pendingScene.Value);
			Input.Clear();
		}

		internal static MonoBehaviour[] Behaviours()
		{
			return objects.ToArray().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		// Start runs before the component's first other message.
		static void Tick(MonoBehaviour b, string message)
		{
			if (!Runs(b)) return;
			if (!b.started)
			{
				b.started = true;
				Call(b, "Start");
			}
			if (message != null && Runs(b)) Call(b, message);
		}

		internal static void ActiveChanged(GameObject go, bool was)
		{
			if (!was && go.activeInHierarchy) Wake(go);
			// Going inactive sends no OnDisable in this stub, unlike Unity, which sends it to each
			// enabled behaviour; here only the coroutines stop.
			if (was && !go.activeInHierarchy)
				foreach (Routine r in routines)
					if (!r.owner.gameObject.activeInHierarchy) r.stopped = true;
		}

		// Awake (once) and OnEnable, for an object that has become active in the hierarchy.
		internal static void Wake(GameObject go)
		{
			foreach (Component c in go.components.ToArray()) Wake(c);
			for (int i = 0; i < go.transform.childCount; i++)
				if (go.transform.GetChild(i).gameObject.activeInHierarchy) Wake(go.transform.GetChild(i).gameObject);
		}

		internal static void Wake(Component c)
		{
			if (c.destroyed || !c.gameObject.activeInHierarchy) return;
			if (!c.awoken)
			{
				c.awoken = true;
				c.EngineAwake();
				Call(c, "Awake");
			}
			if (c is Behaviour b && b.enabled && c.gameObject.activeInHierarchy) Call(c, "OnEnable");
		}

		internal static void SendMessage(GameObject go, string method, object[] args)
		{
			bool received = false;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
				received |= Call(b, method, args);
			if (!received) Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		// Sends a message found by name, private and inherited ones too; false when there is none.
		internal static bool Call(Component target, string method, params object[] args)
		{
			MethodInfo m = FindMethod(target.GetType(), method, args.Length);
			if (m == null) return false;
			try
			{
				m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				// An exception from a script's message is rethrown here and ends the frame, unlike
				// Unity, which logs it and goes on with the other scripts.
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}

		internal static MethodInfo FindMethod(Type type, string method, int argCount)
		{
			string key = type.FullName + "." + method + "/" + argCount;
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; found == null && t != null; t = t.BaseType)
				found = t.GetMethods(flags).Where(m => m.Name == method && (m.GetParameters().Length == argCount || m.GetParameters().Length == 0))
					.OrderBy(m => m.GetParameters().Length == argCount ? 0 : 1).FirstOrDefault();
			return methods[key] = found;
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body, string name)
		{
			Routine r = new Routine { owner = owner, body = body, name = name };
			routines.Add(r);
			Step(r);
			return new Coroutine();
		}

		// Runs the coroutine to its next yield: null waits a frame, WaitForSeconds scaled time.
		static void Step(Routine r)
		{
			if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy || !r.body.MoveNext())
			{
				r.stopped = true;
				return;
			}
			r.frame = frame;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = clock + (wait == null ? 0 : wait.seconds);
		}

		internal static void StopRoutines(MonoBehaviour owner, string name)
		{
			foreach (Routine r in routines)
				if (ReferenceEquals(r.owner, owner) && (name == null || r.name == name)) r.stopped = true;
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			destroys.Add(new KeyValuePair<Object, double>(obj, clock + delay));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				Destroyed(c);
				c.gameObject.components.Remove(c);
				return;
			}
			for (int i = go.transform.childCount - 1; i >= 0; i--) DestroyNow(go.transform.GetChild(i).gameObject);
			foreach (Component c in go.components.ToArray()) Destroyed(c);
			go.destroyed = true;
			go.transform.SetParentQuietly(null);
			objects.Remove(go);
		}

		static void Destroyed(Component c)
		{
			// Only OnDestroy is sent; Unity sends OnDisable first to an enabled behaviour on an
			// active object.
			if (c is MonoBehaviour && c.awoken) Call(c, "OnDestroy");
			c.destroyed = true;
			invokes.RemoveAll(i => ReferenceEquals(i.owner, c));
			foreach (Routine r in routines)
				if (ReferenceEquals(r.owner, c)) r.stopped = true;
		}

		internal static void RequestScene(int index)
		{
			if (index < 0 || index >= Host.Scenes.Count)
				Debug.LogError("Scene with build index " + index + " couldn't be loaded because it is not in the build settings.");
			else
				pendingScene = index;
		}

		// Everything not kept by DontDestroyOnLoad goes, then the host builds the new scene.
		internal static void LoadScene(int index)
		{
			pendingScene = null;
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.persistent) DestroyNow(go);
			Application.loadedLevel = index;
			Application.loadedLevelName = Host.Scenes[index];
			levelStart = clock;
			if (Host.BuildScene != null) Host.BuildScene(index);
		}

		internal static void Reset()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear();
			routines.Clear();
			invokes.Clear();
			destroys.Clear();
			pendingScene = null;
			clock = levelStart = 0;
			frame = 0;
			fixedSteps = 0;
		}
	}
}

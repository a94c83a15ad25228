using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh launch of the game: the stand-in reset, the scripts' static fields
/// back to their first values, and the example's scene list and scene builder installed, with the
/// pickers' scenes after them.
/// </summary>
public abstract class Play
{
	static readonly List<KeyValuePair<FieldInfo, object>> statics = Snapshot();

	protected Play()
	{
		Host.Reset();
		foreach (KeyValuePair<FieldInfo, object> s in statics) s.Key.SetValue(null, s.Value);
		Scenes.Install();
		Host.Scenes.AddRange(new[] { "Scene1", "Scene2", "Scene3" });
	}

	static List<KeyValuePair<FieldInfo, object>> Snapshot()
	{
		List<KeyValuePair<FieldInfo, object>> found = new List<KeyValuePair<FieldInfo, object>>();
		foreach (Type t in typeof(LevelManager).Assembly.GetTypes())
		{
			if (t.ContainsGenericParameters) continue;
			RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly) found.Add(new KeyValuePair<FieldInfo, object>(f, f.GetValue(null)));
		}
		return found;
	}

	/// <summary>A scene object with its script: built inactive, its fields set, then activated.</summary>
	protected static T On<T>(string name, Action<T> set = null) where T : Component
	{
		return (T)On(typeof(T), name, c => { if (set != null) set((T)c); });
	}

	protected static Component On(Type type, string name, Action<Component> set)
	{
		Component script = Scenes.Inactive(name).AddComponent(type);
		set(script);
		Fill(script);
		script.gameObject.SetActive(true);
		return script;
	}

	/// <summary>
	/// Each public object or engine component field left unset gets an object of its own, named
	/// after the field, as the scene's panels, buttons and texts would be.
	/// </summary>
	protected static void Fill(Component script)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			bool part = f.FieldType == typeof(GameObject) || f.FieldType.IsSubclassOf(typeof(Component)) && !f.FieldType.IsSubclassOf(typeof(MonoBehaviour));
			if (!part || f.GetValue(script) != null) continue;
			GameObject go = Go(f.Name);
			f.SetValue(script, f.FieldType == typeof(GameObject) ? go : (object)(go.GetComponent(f.FieldType) ?? go.AddComponent(f.FieldType)));
		}
	}

	/// <summary>The ad manager and its start-up, with the ad ids that the scene gives it.</summary>
	protected static void Ads(string interstitialId = "interstitial")
	{
		On<AdsManager>("AdsManager");
		On<AdInitialization>("AdInitialization", a =>
		{
			Set(a, "BannerId", "banner");
			Set(a, "InterstitialId", interstitialId);
			Set(a, "unityid", "unity");
			Set(a, "heyzappid", "heyzap");
		});
		Host.Frame();
	}

	/// <summary>Sets a private serialized field, as the scene file would.</summary>
	protected static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}

	protected static GameObject Go(string name) { return new GameObject(name); }
}

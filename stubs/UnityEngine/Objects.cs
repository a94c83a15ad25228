// Plain stand-in for the Unity engine: objects, game objects, components and the transform
// hierarchy, as Unity documents them. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps game objects, their components and transform tree in the engine's list, with destroyed
	/// objects equal to null as in Unity.
	/// </summary>
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null and is false as a bool, as in Unity.
		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object other) { return other == null ? IsNull(this) : ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { Engine.ScheduleDestroy(obj, t); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = source.Copy(source.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (copy.activeInHierarchy) Engine.Wake(copy);
			return original is GameObject ? (Object)copy : copy.components[source.components.IndexOf((Component)original)];
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Engine.objects.ToArray())
				if (go.activeInHierarchy && go.GetComponent(typeof(T)) is T found) return found;
			return null;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.persistent = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent;
		bool selfActive = true;

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy { get { return selfActive && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			selfActive = value;
			Engine.ActiveChanged(this, was);
		}

		void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null) AddComponent(need.type);
			Component c = (Component)Activator.CreateInstance(type, true);
			Serializer.FillDefaults(c);
			Attach(c);
			if (activeInHierarchy) Engine.Wake(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		// Itself first, then its active children, depth first.
		public T GetComponentInChildren<T>()
		{
			object found = GetComponent(typeof(T));
			for (int i = 0; found == null && i < transform.childCount; i++)
				if (transform.GetChild(i).gameObject.activeInHierarchy)
					found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			return (T)found;
		}

		public void SendMessage(string methodName) { Engine.SendMessage(this, methodName, new object[0]); }
		public void SendMessage(string methodName, object value) { Engine.SendMessage(this, methodName, new[] { value }); }

		public static GameObject Find(string name)
		{
			// Only a whole name matches here; Unity's GameObject.Find also follows a path with
			// slashes through the hierarchy.
			return Engine.objects.Find(go => go.activeInHierarchy && go.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined gives null here, unlike Unity, which throws.
			return Engine.objects.Find(go => go.activeInHierarchy && go.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(go => go.activeInHierarchy && go.tag == tag).ToArray();
		}

		// A copy with copies of its components and children, not yet woken.
		internal GameObject Copy(string copyName)
		{
			GameObject copy = new GameObject(copyName) { tag = tag, selfActive = selfActive };
			copy.transform.position = transform.position;
			copy.transform.eulerAngles = transform.eulerAngles;
			foreach (Component c in components)
				if (c != transform) copy.Attach(c.Copy());
			for (int i = 0; i < transform.childCount; i++)
			{
				Transform child = transform.GetChild(i);
				child.gameObject.Copy(child.name).transform.SetParentQuietly(copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		// The old shortcut property.
		public bool active { get { return owner.active; } set { owner.active = value; } }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
		public void SendMessage(string methodName) { owner.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }

		// Called once, when its object is first active in the hierarchy.
		internal virtual void EngineAwake() { }

		internal Component Copy()
		{
			// Every field is cloned as it is, so references to other objects still point at the
			// source's; Unity's Instantiate points references inside the copied hierarchy at the
			// copies.
			Component c = (Component)MemberwiseClone();
			c.awoken = c.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				bool was = isEnabled;
				isEnabled = value;
				// Only OnEnable is sent: switching a behaviour off sends no OnDisable here, while
				// Unity sends it.
				if (!was && value && awoken && gameObject.activeInHierarchy) Engine.Call(this, "OnEnable");
			}
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 worldPosition;

		// The world position. Children move with it, keeping their place relative to this one.
		public Vector3 position
		{
			get { return worldPosition; }
			set
			{
				Vector3 by = value - worldPosition;
				worldPosition = value;
				foreach (Transform child in children) child.position += by;
			}
		}
		public Vector3 eulerAngles { get; set; }
		public Quaternion rotation { get { return Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); } set { eulerAngles = value.eulerAngles; } }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				bool was = gameObject.activeInHierarchy;
				SetParentQuietly(value);
				Engine.ActiveChanged(gameObject, was);
			}
		}

		internal void SetParentQuietly(Transform value)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null) value.children.Add(this);
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		// A direct child by name.
		public Transform FindChild(string childName) { return children.Find(c => c.name == childName); }

		public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Vector3 e = eulerAngles;
			// Each Euler angle is added and wrapped into 0 to 360, and children neither turn nor
			// move; Unity composes the rotation about local axes and carries the children with it.
			eulerAngles = new Vector3(Wrap(e.x + xAngle), Wrap(e.y + yAngle), Wrap(e.z + zAngle));
		}

		static float Wrap(float angle)
		{
			angle %= 360f;
			return angle < 0f ? angle + 360f : angle;
		}
	}
}

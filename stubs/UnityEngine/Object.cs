// Plain stand-in for the Unity engine's objects: Object, GameObject, Component, Behaviour, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string ownName;

		public virtual string name { get { return ownName; } set { ownName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object o) => o is Object other ? this == other : o == null && destroyed;
		public override int GetHashCode() => base.GetHashCode();
		/// <summary>
		/// The type appears by its short name in this stub, whereas Unity prints the full name,
		/// such as UnityEngine.GameObject.
		/// </summary>
		public override string ToString() => name + " (" + GetType().Name + ")";

		public static void Destroy(Object obj, float t = 0f) => Engine.Destroy(obj, t);

		/// <summary>
		/// Unity only keeps root objects and warns for any other; this stub keeps the root of the
		/// target's hierarchy without a warning.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keep = true;
		}

		public static Object FindObjectOfType(Type type) => Engine.ActiveObjects().SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c));

		public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null);

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Instantiate(original, (Transform t) => { t.position = position; t.rotation = rotation; });

		static T Instantiate<T>(T original, Action<Transform> place) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = source.CloneInto(map, null);
			copy.name = source.name + "(Clone)";
			foreach (Object c in map.Values) if (c is Component comp) comp.Remap(map);
			place?.Invoke(copy.transform);
			Engine.Add(copy);
			return (T)map[original];
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfState = true, keep, asset;
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Engine.Add(this);
		}
		GameObject(bool bare) { }

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => activeSelfState;
		public bool activeInHierarchy => !destroyed && activeSelfState && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (value == activeSelfState) return;
			bool was = activeInHierarchy;
			activeSelfState = value;
			if (!asset && was != activeInHierarchy) Engine.ActiveChanged(this, !was);
		}

		/// <summary>
		/// A tag that is not defined just compares unequal in this stub, unlike Unity, which
		/// reports an error for it.
		/// </summary>
		public bool CompareTag(string t) => tag == t;

		internal void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			if (!asset && activeInHierarchy) Engine.Woken(c);
			return c;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public T[] GetComponents<T>() => components.Where(c => !c.destroyed && c is T).Cast<T>().ToArray();

		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy) return default;
			T own = GetComponent<T>();
			if (own != null) return own;
			foreach (Transform child in transform)
			{
				T found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return default;
		}

		public void SendMessage(string method, object arg = null) => Engine.Send(this, method, arg, true);

		/// <summary>
		/// Only whole names are matched in this stub, unlike Unity, where a name containing a slash
		/// is taken as a path in the hierarchy.
		/// </summary>
		public static GameObject Find(string name) => Engine.ActiveObjects().FirstOrDefault(g => g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.ActiveObjects().FirstOrDefault(g => g.tag == tag);

		internal IEnumerable<GameObject> Hierarchy() => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Hierarchy()));

		internal GameObject CloneInto(Dictionary<Object, Object> map, Transform parent)
		{
			var copy = new GameObject(true) { name = name, tag = tag, layer = layer, activeSelfState = activeSelfState };
			map[this] = copy;
			foreach (Component c in components)
			{
				if (c.destroyed) continue;
				Component cc = c.ShallowCopy();
				map[c] = cc;
				copy.Attach(cc);
				cc.OnCloned();
			}
			copy.transform.children.Clear();
			copy.transform.parentTransform = parent;
			foreach (Transform child in transform.children) copy.transform.children.Add(child.gameObject.CloneInto(map, copy.transform).transform);
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public Component GetComponent(Type type) => owner.GetComponent(type);
		public T GetComponent<T>() => owner.GetComponent<T>();
		public T[] GetComponents<T>() => owner.GetComponents<T>();
		public T GetComponentInChildren<T>() => owner.GetComponentInChildren<T>();
		/// <summary>
		/// Inactive objects are searched too in this stub, unlike Unity, whose default call skips
		/// components on inactive objects.
		/// </summary>
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null) return found;
			}
			return default;
		}
		public bool CompareTag(string t) => owner.tag == t;
		public void SendMessage(string method, object arg = null) => owner.SendMessage(method, arg);

		internal Component ShallowCopy()
		{
			Component c = (Component)MemberwiseClone();
			if (c is MonoBehaviour mb) mb.awoken = mb.started = false;
			return c;
		}

		// Called on a copy made by Instantiate, right after the shallow copy, so that it gets its own state.
		protected internal virtual void OnCloned() { }

		// Points references into the copied hierarchy at the copies.
		internal void Remap(Dictionary<Object, Object> map)
		{
			for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(this);
					if (v is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(this, mapped);
					else if (v is Object[] arr)
					{
						Array copy = (Array)arr.Clone();
						for (int i = 0; i < arr.Length; i++) if (arr[i] != null && map.TryGetValue(arr[i], out Object m)) copy.SetValue(m, i);
						f.SetValue(this, copy);
					}
				}
			}
		}
	}

	public class Behaviour : Component
	{
		bool enabledState = true;

		public virtual bool enabled
		{
			get { return enabledState; }
			set
			{
				if (value == enabledState) return;
				enabledState = value;
				if (this is MonoBehaviour mb && owner != null && !owner.asset && owner.activeInHierarchy && mb.awoken) Engine.Call(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
		public bool IsInvoking(string methodName) => Engine.IsInvoking(this, methodName);
		public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public static void print(object message) => Debug.Log(message);
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal float resumeAt;
		internal int frame;
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

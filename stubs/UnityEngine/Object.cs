// Stand-in for the Unity engine (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only what src/ uses, run by Engine's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || (!a && !b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other && this == other; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Instantiate(original); }
		public static Object Instantiate(Object original) { return Engine.Instantiate(original); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var copy = Instantiate(original);
			var go = copy as GameObject;
			if (go != null) { go.transform.position = position; go.transform.rotation = rotation; }
			return copy;
		}
		public static void Destroy(Object obj) { if (obj) Engine.destroyQueue.Add(obj); }
		public static void DontDestroyOnLoad(Object obj)
		{
			var go = obj as GameObject ?? (obj as Component)?.gameObject;
			go.transform.root.gameObject.kept = true;
		}
		public static Object FindObjectOfType(Type type)
		{
			// Components on inactive objects count here too, whereas Unity's default search skips
			// objects on inactive GameObjects.
			return Engine.Live().SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c));
		}
		internal Object Clone() { var copy = (Object)MemberwiseClone(); copy.destroyed = false; return copy; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf_ = true, kept;
		internal Func<GameObject> prefab;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("GameObject") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		internal GameObject(string name, Func<GameObject> prefab) { this.name = name; this.prefab = prefab; }

		public bool activeSelf { get { return activeSelf_; } }
		public bool activeInHierarchy { get { return activeSelf_ && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (activeSelf_ == value) return;
			bool was = activeInHierarchy;
			activeSelf_ = value;
			if (was != activeInHierarchy) Engine.Activation(this, value);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T[] GetComponentsInChildren<T>()
		{
			return transform.Subtree().Select(t => t.gameObject).Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}
		public bool CompareTag(string tag) { return this.tag == tag; }
		public void SendMessage(string method) { SendMessage(method, null); }
		public void SendMessage(string method, object value)
		{
			// Sent even when the object is inactive, and nothing happens when no component has the
			// method, whereas Unity sends no message to inactive objects and by default logs an
			// error when there is no receiver.
			foreach (var c in components.ToArray()) Engine.Call(c, method, value);
		}

		/// <summary>
		/// Matches the whole name only, whereas Unity also accepts a path such as a parent name, a
		/// slash and a child name.
		/// </summary>
		public static GameObject Find(string name) { return Engine.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		/// <summary>
		/// A tag that is not defined gives null here, whereas Unity throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.Live().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
		public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }
		public void SendMessage(string method, object value = null) { gameObject.SendMessage(method, value); }
	}

	public class Behaviour : Component
	{
		bool enabled_ = true;
		internal bool awoken, started;
		public bool enabled
		{
			get { return enabled_; }
			set
			{
				if (enabled_ == value) return;
				enabled_ = value;
				if (awoken && gameObject.activeInHierarchy) Engine.Call(this, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string method, float time) { Engine.invokes.Add(new Engine.Timed { target = this, method = method, at = Time.time + time }); }
		public void InvokeRepeating(string method, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Timed { target = this, method = method, at = Time.time + time, repeat = repeatRate });
		}
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			Engine.Step(c);
			return c;
		}
		public Coroutine StartCoroutine(string method) { return StartCoroutine((IEnumerator)Engine.Call(this, method, null)); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
	}

	public class Transform : Component
	{
		Transform parent_;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parent_; }
			set
			{
				var world = position;
				var rot = rotation;
				parent_?.children.Remove(this);
				parent_ = value;
				value?.children.Add(this);
				position = world;
				rotation = rot;
			}
		}
		public void SetParent(Transform p, bool keepWorld) { if (keepWorld) parent = p; else { parent_?.children.Remove(this); parent_ = p; p?.children.Add(this); } }
		public Transform root { get { return parent_ == null ? this : parent_.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		internal IEnumerable<Transform> Subtree() { return new[] { this }.Concat(children.ToArray().SelectMany(c => c.Subtree())); }

		public Vector3 position
		{
			// Parent scale is ignored here, so a child under a parent scaled by 2 sits as if
			// unscaled, whereas Unity scales local positions by the parent's scale.
			get { return parent_ == null ? localPosition : parent_.position + parent_.rotation * localPosition; }
			set { localPosition = parent_ == null ? value : Quaternion.Inverse(parent_.rotation) * (value - parent_.position); }
		}
		public Quaternion rotation
		{
			get { return parent_ == null ? localRotation : parent_.rotation * localRotation; }
			set { localRotation = parent_ == null ? value : Quaternion.Inverse(parent_.rotation) * value; }
		}
		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 point) { rotation = Quaternion.LookRotation(point - position); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}

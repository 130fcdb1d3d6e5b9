// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform). Only what the game's scripts call, with Unity's semantics where a
// job depends on them: fake null for destroyed objects, lifecycle messages, SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Destruction is a flag that the == operator and the bool conversion both read. Activate,
	/// Deactivate and RunStart deliver the Awake, OnEnable, Start and OnDisable messages when
	/// Engine's frame and scene loads call them.
	/// </summary>
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		public static void Destroy(Object obj) { if (!ReferenceEquals(obj, null)) Engine.destroyQueue.Add(obj); }

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			// Any object's root is kept through loads in this stub, while Unity applies
			// DontDestroyOnLoad only to root objects and warns for a child.
			if (go != null) go.transform.root.gameObject.persistent = true;
		}

		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);
		public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent;
		bool active = true;
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform();
			transform.go = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		/// <summary>A blank object that the engine made for an unset scene field (not Unity's API).</summary>
		public bool isPlaceholder { get; internal set; }

		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (active == value) return;
			var tree = transform.Tree().Select(t => (t.gameObject, t.gameObject.activeInHierarchy)).ToList();
			active = value;
			foreach (var (go, was) in tree)
				if (was != go.activeInHierarchy)
					foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
						if (go.activeInHierarchy) b.Activate(); else b.Deactivate();
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.go = this;
			c.name = name;
			components.Add(c);
			if (!Engine.building && c is MonoBehaviour mb && activeInHierarchy) mb.Activate();
			return c;
		}

		/// <summary>
		/// Only an exact name matches in this stub, while Unity also accepts a path with slashes.
		/// </summary>
		public static GameObject Find(string name) =>
			Engine.objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.activeInHierarchy);

		public void SendMessage(string methodName) => SendMessage(methodName, null);
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (var c in components.ToList())
			{
				MethodInfo m = null;
				for (var t = c.GetType(); m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= 1);
				if (m == null) continue;
				received = true;
				var ps = m.GetParameters();
				object result = m.Invoke(c, ps.Length == 0 ? null : new[] { Convert(value, ps[0].ParameterType) });
				if (result is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
			}
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		static object Convert(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value)) return value ?? (type.IsValueType ? Activator.CreateInstance(type) : null);
			return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A missing Animation is added here, whereas Unity does not add a component through this
		/// property.
		/// </summary>
		public Animation animation => GetComponent<Animation>() ?? AddComponent<Animation>();
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public T GetComponent<T>() => go.GetComponent<T>();
		public T GetComponentInChildren<T>() =>
			transform.Tree().Where(t => t.gameObject.activeInHierarchy).SelectMany(t => t.gameObject.components.OfType<T>()).FirstOrDefault();
		public Animation animation => go.animation;
	}

	public class Transform : Component
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Transform parent
		{
			get => _parent;
			set { _parent?.children.Remove(this); _parent = value; value?.children.Add(this); }
		}
		public Transform root => _parent == null ? this : _parent.root;
		internal IEnumerable<Transform> Tree() => new[] { this }.Concat(children.ToList().SelectMany(c => c.Tree()));
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled
		{
			get => _enabled;
			set
			{
				if (_enabled == value) return;
				bool was = isActiveAndEnabled;
				_enabled = value;
				if (this is MonoBehaviour mb && was != isActiveAndEnabled) { if (value) mb.Activate(); else mb.Deactivate(); }
			}
		}
		public bool isActiveAndEnabled => _enabled && !destroyed && go != null && go.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, enabledCalled;

		internal object Call(string method, params object[] args)
		{
			MethodInfo m = null;
			for (var t = GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length
						&& x.GetParameters().Zip(args, (p, a) => p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
			if (m == null) return null;
			try { return m.Invoke(this, args.Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
		}

		/// <summary>Awake the first time the object is active, then OnEnable when enabled.</summary>
		internal void Activate()
		{
			if (destroyed || !go.activeInHierarchy) return;
			if (!awoken) { awoken = true; Call("Awake"); }
			if (enabled && !enabledCalled && !destroyed) { enabledCalled = true; Call("OnEnable"); }
		}

		internal void Deactivate()
		{
			// Turning enabled off also comes here and stops the script's coroutines in this stub,
			// unlike Unity, where only deactivating the object or destroying the script stops
			// them.
			Engine.coroutines.RemoveAll(c => c.owner == this);
			if (enabledCalled) { enabledCalled = false; Call("OnDisable"); }
		}

		internal void RunStart()
		{
			started = true;
			if (Call("Start") is IEnumerator e) StartCoroutine(e);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this };
			c.stack.Push(routine);
			Engine.coroutines.Add(c);
			c.Step();
			return c;
		}

		public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Call(methodName));

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1);
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Time.time + time, repeat = repeatRate });
		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);

		public static void print(object message) => Debug.Log(message);
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingFor;
		internal float resumeAt;
		internal int frame = Engine.frameCount;
		internal bool done;

		/// <summary>Runs the routine to its next yield and records what it waits for.</summary>
		internal void Step()
		{
			waitingFor = null;
			frame = Engine.frameCount;
			while (stack.Count > 0)
			{
				bool moved;
				try { moved = stack.Peek().MoveNext(); }
				catch (Exception e) { Debug.LogException(e); Finish(); return; }
				if (!moved) { stack.Pop(); continue; }
				object y = stack.Peek().Current;
				if (y is IEnumerator inner) { stack.Push(inner); continue; }
				if (y is WaitForSeconds w) resumeAt = Time.time + w.seconds;
				waitingFor = y;
				return;
			}
			Finish();
		}

		void Finish() { done = true; Engine.coroutines.Remove(this); }

		internal bool Ready(bool endOfFrame)
		{
			if (owner.destroyed) return false;
			switch (waitingFor)
			{
				case WaitForEndOfFrame _: return endOfFrame;
				case WaitForSeconds _: return !endOfFrame && Time.time >= resumeAt - 1e-5f;
				case WWW www: return !endOfFrame && www.isDone;
				case AsyncOperation op: return !endOfFrame && op.isDone;
				case Coroutine c: return !endOfFrame && c.done;
				default: return !endOfFrame && Engine.frameCount > frame;
			}
		}
	}
}

// Stand-in for the Unity player loop: the frame loop, scaled time, coroutines and Invoke, the
// destroy queue, and scene loading by builders that the host registers. Not part of Unity's API:
// the host (example/) and the tests drive the game through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Frame works through its phases over static lists that GameObject, MonoBehaviour and
	/// Coroutine also write to. LoadScene builds a scene with building set, so AddComponent holds
	/// back Awake and OnEnable until SceneFields has filled every new script's fields.
	/// </summary>
	public static class Engine
	{
		internal class Invocation { public MonoBehaviour owner; public string method; public float due, repeat; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<(string name, bool additive, AsyncOperation op)> loads = new List<(string, bool, AsyncOperation)>();
		static readonly List<Action> later = new List<Action>();
		internal static bool building;
		internal static int frameCount;

		public const float FrameTime = 1f / 60f;
		public static bool QuitRequested { get; internal set; }
		public static string CurrentScene { get; private set; }

		public static void RegisterScene(string name, Action builder) => scenes[name] = builder;

		/// <summary>Runs an action at the start of the next frame, as SDK answers come back from Java.</summary>
		public static void Later(Action action) => later.Add(action);

		/// <summary>Every live object, in creation order.</summary>
		public static IEnumerable<GameObject> Objects => objects.Where(o => !o.destroyed).ToList();

		/// <summary>Clears every object, timer and pending load: a fresh player.</summary>
		public static void Reset()
		{
			foreach (var go in objects) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
			objects.Clear(); destroyQueue.Clear(); coroutines.Clear(); invokes.Clear(); loads.Clear(); later.Clear();
			Time.timeScale = 1; Time.time = 0; frameCount = 0; QuitRequested = false; CurrentScene = null;
			Input.Clear();
		}

		/// <summary>Opens a scene at once, as the player does for the first scene.</summary>
		public static void LoadScene(string name, bool additive = false)
		{
			if (!scenes.TryGetValue(name, out var builder)) throw new ArgumentException("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
			if (!additive)
			{
				foreach (var go in objects.Where(o => !o.destroyed && !o.transform.root.gameObject.persistent).ToList()) Kill(go);
				objects.RemoveAll(o => o.destroyed);
				CurrentScene = name;
			}
			var before = new HashSet<GameObject>(objects);
			building = true;
			try { builder(); } finally { building = false; }
			var added = objects.Where(o => !before.Contains(o)).ToList();
			foreach (var go in added.ToList())
				foreach (var c in go.components.ToList()) SceneFields.Fill(c, added);
			foreach (var go in added.Concat(objects.Where(o => !before.Contains(o) && !added.Contains(o))).ToList())
				foreach (var mb in go.components.OfType<MonoBehaviour>().ToList()) mb.Activate();
		}

		internal static void RequestLoad(string name, bool additive, AsyncOperation op)
		{
			if (!scenes.ContainsKey(name)) { Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings"); return; }
			loads.Add((name, additive, op));
		}

		/// <summary>One frame: Start, Update, timers, coroutines, end of frame, destroys, loads.</summary>
		public static void Frame()
		{
			frameCount++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var a in later.ToList()) { later.Remove(a); a(); }
			foreach (var mb in Behaviours().Where(b => !b.started).ToList())
				if (mb.isActiveAndEnabled && !mb.started) mb.RunStart();
			foreach (var mb in Behaviours().Where(b => b.started).ToList())
				if (mb.isActiveAndEnabled) mb.Call("Update");
			foreach (var inv in invokes.ToList())
			{
				if (inv.owner.destroyed) { invokes.Remove(inv); continue; }
				if (Time.time < inv.due - 1e-5f) continue;
				if (inv.repeat < 0) invokes.Remove(inv); else inv.due += Math.Max(inv.repeat, FrameTime);
				inv.owner.Call(inv.method);
			}
			RunCoroutines(false);
			RunCoroutines(true);
			Input.EndFrame();
			foreach (var o in destroyQueue.ToList()) { destroyQueue.Remove(o); if (o is GameObject go) Kill(go); else if (o is MonoBehaviour mb) KillComponent(mb); }
			objects.RemoveAll(o => o.destroyed);
			while (loads.Count > 0)
			{
				var (name, additive, op) = loads[0];
				loads.RemoveAt(0);
				LoadScene(name, additive);
				if (op != null) op.isDone = true;
			}
		}

		public static void Run(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
			for (int i = 0; i < frames && !QuitRequested; i++) Frame();
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (var c in coroutines.ToList())
			{
				if (c.owner.destroyed) { coroutines.Remove(c); continue; }
				if (coroutines.Contains(c) && c.Ready(endOfFrame)) c.Step();
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours() =>
			objects.Where(o => !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Kill(GameObject go)
		{
			if (go.destroyed) return;
			foreach (var t in go.transform.Tree().Reverse().ToList())
			{
				foreach (var mb in t.gameObject.components.OfType<MonoBehaviour>().ToList()) KillComponent(mb);
				t.gameObject.destroyed = true;
				foreach (var c in t.gameObject.components) c.destroyed = true;
			}
			go.transform.parent = null;
		}

		static void KillComponent(MonoBehaviour mb)
		{
			if (mb.destroyed) return;
			if (mb.enabledCalled) mb.Deactivate();
			if (mb.awoken) mb.Call("OnDestroy");
			mb.destroyed = true;
			coroutines.RemoveAll(c => c.owner == mb);
			invokes.RemoveAll(i => i.owner == mb);
		}

		/// <summary>Sends a message with an argument to every live script of the named objects (OnTriggerEnter, OnApplicationPause).</summary>
		public static void Broadcast(GameObject go, string method, object arg)
		{
			foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
				if (!mb.destroyed) mb.Call(method, arg);
		}
	}

	/// <summary>
	/// What a scene file gives a script: each unset engine-typed field gets a blank object named
	/// after the field, each field typed as a project script gets the scene's component of that type.
	/// </summary>
	static class SceneFields
	{
		public static void Fill(Component c, List<GameObject> scene)
		{
			if (!(c is MonoBehaviour)) return;
			for (var type = c.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					object value = f.GetValue(c);
					if (f.FieldType.IsArray)
					{
						var et = f.FieldType.GetElementType();
						var arr = value as Array ?? Array.CreateInstance(et, 0);
						for (int i = 0; i < arr.Length; i++)
							if (arr.GetValue(i) == null) arr.SetValue(Blank(et, f.Name + "_" + i, c, scene), i);
						f.SetValue(c, arr);
					}
					else if (f.FieldType == typeof(string)) { if (value == null) f.SetValue(c, ""); }
					else if (ReferenceEquals(value, null)) f.SetValue(c, Blank(f.FieldType, f.Name, c, scene));
				}
		}

		static object Blank(Type t, string name, Component owner, List<GameObject> scene)
		{
			if (!typeof(Object).IsAssignableFrom(t)) return null;
			bool engineType = t.Assembly == typeof(Object).Assembly;
			if (!engineType && typeof(Component).IsAssignableFrom(t))
				return scene.Concat(Engine.objects).Where(o => !o.destroyed).Select(o => o.GetComponent(t)).FirstOrDefault(x => x != null);
			if (!engineType || t.IsAbstract) return null;
			if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
			{
				bool was = Engine.building;
				Engine.building = true;
				var go = new GameObject(name) { isPlaceholder = true };
				go.transform.parent = owner.transform;
				Engine.building = was;
				if (t == typeof(GameObject)) return go;
				if (t == typeof(Transform)) return go.transform;
				return go.AddComponent(t);
			}
			var o = (Object)Activator.CreateInstance(t);
			o.name = name;
			return o;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}

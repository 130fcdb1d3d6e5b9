// Stand-in for the rest of the Unity engine API that the game's scripts call: values, time,
// input, the application, PlayerPrefs (one JSON file), Random, Resources, WWW (a real HTTP GET),
// animation, placeholders for art, and the Android bridge (logged).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// Most of these only hold or record values. PlayerPrefs keeps values in memory until Save
	/// writes them, Input moves pressed keys from down to up at the end of each frame, and the
	/// Android and audio classes only log or record calls.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
		public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
		public override bool Equals(object o) => o is Color c && c.r == r && c.g == g && c.b == b && c.a == a;
		public override int GetHashCode() => (r, g, b, a).GetHashCode();
		public static bool operator ==(Color x, Color y) => x.Equals(y);
		public static bool operator !=(Color x, Color y) => !x.Equals(y);
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
		public static int CeilToInt(float f) => (int)Math.Ceiling(f);
		public static float Sqrt(float f) => (float)Math.Sqrt(f);
	}

	public sealed class Random
	{
		Random() { }
		static System.Random rng = new System.Random();
		public static void InitState(int seed) => rng = new System.Random(seed);
		/// <summary>The upper bound is excluded; equal bounds give min.</summary>
		public static int Range(int min, int max) => max > min ? min + rng.Next(max - min) : min;
		/// <summary>Both bounds are included.</summary>
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public class YieldInstruction { }
	public class WaitForEndOfFrame : YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		/// <summary>The host presses a key: down this frame, up the next.</summary>
		public static void Press(KeyCode key) => down.Add(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
		internal static void EndFrame()
		{
			up.Clear(); up.UnionWith(down); down.Clear();
		}
		internal static void Clear() { down.Clear(); up.Clear(); }
	}

	public static class Debug
	{
		/// <summary>Every line the game logs; the host prints it, the tests read it.</summary>
		public static readonly List<string> lines = new List<string>();
		public static void Log(object message) => Write(message?.ToString() ?? "Null");
		public static void LogError(object message) => Write("ERROR: " + message);
		public static void LogException(Exception e) => Write("EXCEPTION: " + e);
		public static void Write(string line) { lines.Add(line); Console.WriteLine(line); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static int targetFrameRate;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static void LoadLevel(string name) => Engine.RequestLoad(name, false, null);
		public static void LoadLevelAdditive(string name) => Engine.RequestLoad(name, true, null);
		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation();
			Engine.RequestLoad(name, false, op);
			return op;
		}
		public static void Quit() { Debug.Log("Application.Quit"); Engine.QuitRequested = true; }
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed values in this stub, while Unity reports the device's own screen.
		/// </summary>
		public static int width = 1920, height = 1080;
		public static float dpi = 420;
	}

	/// <summary>Kept in one JSON file (GAME_PREFS, default prefs.json); values keep their type.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> data;
		static string Path => Environment.GetEnvironmentVariable("GAME_PREFS") is string p && p != "" ? p : "prefs.json";

		static Dictionary<string, object> Data
		{
			get
			{
				if (data != null) return data;
				data = new Dictionary<string, object>();
				if (File.Exists(Path))
					foreach (var kv in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(Path)))
					{
						var v = kv.Value[1];
						switch (kv.Value[0].GetString())
						{
							case "i": data[kv.Key] = v.GetInt32(); break;
							default: data[kv.Key] = v.GetString(); break;
						}
					}
				return data;
			}
		}

		/// <summary>
		/// Nothing is written unless Save is called, unlike Unity, which also writes PlayerPrefs
		/// when the application quits.
		/// </summary>
		public static void Save() =>
			File.WriteAllText(Path, JsonSerializer.Serialize(Data.ToDictionary(kv => kv.Key,
				kv => new object[] { kv.Value is int ? "i" : "s", kv.Value })));

		/// <summary>Forgets what was read so the file is read again (a new launch).</summary>
		public static void Reload() => data = null;
		public static void DeleteAll() => Data.Clear();
		public static bool HasKey(string key) => Data.ContainsKey(key);
		public static int GetInt(string key, int defaultValue = 0) => Data.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static string GetString(string key, string defaultValue = "") => Data.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => Data[key] = value;
		public static void SetString(string key, string value) => Data[key] = value ?? "";
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		/// <summary>A TextAsset from Resources/NAME.json or .txt beside the game; null when absent.</summary>
		public static Object Load(string path, Type type = null)
		{
			foreach (var ext in new[] { ".json", ".txt" })
			{
				var file = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
				if (File.Exists(file)) return new TextAsset { name = path, text = File.ReadAllText(file) };
			}
			return null;
		}
	}

	/// <summary>A real HTTP GET, done when made; GAME_SERVER replaces the scheme and host.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		public string url { get; }
		public string text { get; } = "";
		public string error { get; }
		public bool isDone => true;
		/// <summary>
		/// A blank texture named after the URL, where Unity decodes the downloaded image.
		/// </summary>
		public Texture2D texture => new Texture2D { name = url };

		public WWW(string url)
		{
			var server = Environment.GetEnvironmentVariable("GAME_SERVER");
			if (!string.IsNullOrEmpty(server) && Uri.TryCreate(url, UriKind.Absolute, out var u))
				url = server.TrimEnd('/') + u.PathAndQuery;
			this.url = url;
			try
			{
				var response = client.GetAsync(url).GetAwaiter().GetResult();
				text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e) { error = e.GetBaseException().Message; }
			Debug.Log("WWW " + this.url + (error == null ? " ok" : " error: " + error));
		}
	}

	public class Sprite : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Collider : Component
	{
		public Collider() { }
		public Collider(string name) { this.name = name; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public float speed = 1;
		public void SetInteger(string name, int value) => ints[name] = value;
		public int GetInteger(string name) => ints.TryGetValue(name, out var v) ? v : 0;
	}

	/// <summary>Legacy animation: records what was played.</summary>
	public class Animation : Behaviour
	{
		public readonly List<string> played = new List<string>();
		/// <summary>
		/// Play always returns true and Stop does nothing here, whereas Unity returns false from
		/// Play when there is no clip and Stop halts the playing clips.
		/// </summary>
		public bool Play() { played.Add(""); return true; }
		public bool Play(string clip) { played.Add(clip); return true; }
		public void Stop() { }
	}

	/// <summary>Plays nothing; records what it is told.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public delegate void AndroidJavaRunnable();

	/// <summary>The Android bridge: logs each call and runs a runnable handed to it.</summary>
	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;
		public AndroidJavaObject(string className = "java.lang.Object") { this.className = className; }
		public void Call(string method, params object[] args)
		{
			Debug.Log("Android " + className + "." + method + "(" + string.Join(", ", args.Where(a => !(a is AndroidJavaRunnable || a is AndroidJavaObject))) + ")");
			foreach (var r in args.OfType<AndroidJavaRunnable>()) r();
		}
		public T CallStatic<T>(string method, params object[] args)
		{
			Call(method, args);
			// Any type other than AndroidJavaObject gives its default (0, false or null) here,
			// while Unity returns the Java method's result.
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(method) : default(T);
		}
		public T GetStatic<T>(string field) =>
			typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(field) : default(T);
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

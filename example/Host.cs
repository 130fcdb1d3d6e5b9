// The host: plays the Unity player's part. It registers the scenes, opens the intro, runs the
// frames and turns typed commands into the player's taps, keys and the physics contacts.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	/// <summary>A fresh player at the intro: scenes registered, PlayerPrefs read again, GAME_SEED applied.</summary>
	public static void Start(string firstScene = "IntroScene")
	{
		Engine.Reset();
		PlayerPrefs.Reload();
		if (int.TryParse(Environment.GetEnvironmentVariable("GAME_SEED"), out int seed)) UnityEngine.Random.InitState(seed);
		Scenes.Register();
		Engine.LoadScene(firstScene);
		Engine.Frame();
	}

	/// <summary>Runs one command line; false once the game has quit.</summary>
	public static bool Execute(string line)
	{
		var parts = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length == 0 || parts[0].StartsWith("#")) return true;
		try { Command(parts, line); }
		catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException || e is InvalidCastException)
		{
			Debug.LogError(line + ": " + e.Message);
		}
		if (Engine.QuitRequested) PlayerPrefs.Save();
		return !Engine.QuitRequested;
	}

	static void Command(string[] parts, string line)
	{
		switch (parts[0])
		{
			case "tap": Tap(Find(parts[1]), parts[2], parts.Length > 3 ? Arg(string.Join(" ", parts.Skip(3))) : null); Engine.Frame(); break;
			case "key": Input.Press((KeyCode)Enum.Parse(typeof(KeyCode), parts[1])); Engine.Frame(); Engine.Frame(); break;
			case "type": (Find(parts[1]).GetComponent<UnityEngine.UI.InputField>() ?? throw new ArgumentException(parts[1] + " has no InputField")).text = string.Join(" ", parts.Skip(2)); Engine.Frame(); break;
			case "wait": Engine.Run(float.Parse(parts[1], CultureInfo.InvariantCulture)); break;
			case "touch": Engine.Broadcast(Find(parts[1]), "OnTriggerEnter", new Collider(parts[2])); Engine.Frame(); break;
			case "load": Engine.LoadScene(parts[1]); Engine.Frame(); break;
			case "show": Console.WriteLine(Show(parts.Length > 1 ? parts[1] : null)); break;
			case "quit": Application.Quit(); break;
			default: Debug.LogError("unknown command: " + line); break;
		}
	}

	/// <summary>The live object of that name, an active one first.</summary>
	public static GameObject Find(string name) =>
		Engine.Objects.Where(o => o.name == name).OrderBy(o => o.activeInHierarchy ? 0 : 1).FirstOrDefault()
		?? throw new ArgumentException("no object named " + name);

	static object Arg(string text)
	{
		if (int.TryParse(text, out int i)) return i;
		if (bool.TryParse(text, out bool b)) return b;
		return text;
	}

	/// <summary>A button's click or an animation event: the first script on the object that has the method.</summary>
	public static void Tap(GameObject go, string method, object arg = null)
	{
		foreach (var c in go.GetComponents<MonoBehaviour>())
			for (var t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				var m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
				if (m == null) continue;
				var p = m.GetParameters();
				object value = p.Length == 0 ? null : p[0].ParameterType == typeof(string) ? arg.ToString() : Convert.ChangeType(arg, p[0].ParameterType);
				try
				{
					if (m.Invoke(c, p.Length == 0 ? null : new[] { value }) is System.Collections.IEnumerator e) c.StartCoroutine(e);
				}
				catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
				return;
			}
		Debug.LogError("SendMessage " + method + " has no receiver!");
	}

	/// <summary>The screen: every active object's path, with the value of each active Text.</summary>
	public static string Show(string root = null)
	{
		var lines = Engine.Objects.Where(o => o.activeInHierarchy && (root == null || Path(o).Split('/').Contains(root)))
			.Select(o => (o, text: o.GetComponent<UnityEngine.UI.Text>() is UnityEngine.UI.Text t && t.enabled ? t.text : null))
			.Where(x => !x.o.isPlaceholder || !string.IsNullOrEmpty(x.text))
			.Select(x => Path(x.o) + (x.text != null ? " : " + x.text : ""));
		return string.Join(Environment.NewLine, lines);
	}

	static string Path(GameObject o) => o.transform.parent == null ? o.name : Path(o.transform.parent.gameObject) + "/" + o.name;

	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			if (!Execute(line)) return;
		PlayerPrefs.Save();
	}
}

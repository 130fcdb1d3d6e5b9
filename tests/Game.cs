// Test helpers: a fresh player for each test (cleared PlayerPrefs and statics), the host's
// commands, and a listener on 127.0.0.1 that serves stubs/server as the game's servers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	/// <summary>
	/// A snapshot of static fields from the game, prefs and engine assemblies. It is taken only by
	/// the first test constructed, and each later test restores from it.
	/// </summary>
	static Dictionary<FieldInfo, object> statics;

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("GAME_PREFS", Path.Combine(Path.GetTempPath(), "game-test-prefs.json"));
		Environment.SetEnvironmentVariable("GAME_SERVER", null);
		// Keeps only the static fields that can be reset. Constants and delegates are skipped, and
		// readonly fields are kept only when they are lists, because a list can be cleared in
		// place but not reassigned.
		var game = typeof(GameConstants).Assembly.GetTypes().Concat(typeof(PlayerPrefsX).Assembly.GetTypes()).Concat(typeof(Engine).Assembly.GetTypes())
			.Where(t => !t.IsGenericTypeDefinition)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.FieldType.IsSubclassOf(typeof(Delegate)) && (!f.IsInitOnly || typeof(System.Collections.IList).IsAssignableFrom(f.FieldType)));
		// The snapshot is taken before ResetStatics runs, so it holds the values the first test
		// found at startup. Arrays are cloned so that later writes into them leave the snapshot
		// intact.
		if (statics == null) statics = game.ToDictionary(f => f, f => Copy(f.GetValue(null)));
		ResetStatics();
		Engine.Reset();
		PlayerPrefs.Reload();
		// Reloading, wiping and saving leaves the GAME_PREFS file empty on disk before each test.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
		Social.answer = false;
		Social.SignOut();
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// A fixed seed makes the random draws in matches repeat from run to run.
		UnityEngine.Random.InitState(1);
		UnityEngine.Debug.lines.Clear();
	}

	/// <summary>
	/// Array.Clone copies only the array itself; any other value, including an object reference, is
	/// shared with the snapshot.
	/// </summary>
	static object Copy(object v) => v is Array a ? a.Clone() : v;

	static void ResetStatics()
	{
		foreach (var kv in statics)
			if (kv.Key.IsInitOnly) ((System.Collections.IList)kv.Key.GetValue(null)).Clear();
			else kv.Key.SetValue(null, Copy(kv.Value));
	}

	/// <summary>Quits and starts the game again: what was saved stays, the statics start afresh.</summary>
	protected void Relaunch()
	{
		// Prefs are saved first because ResetStatics touches only static fields and leaves
		// PlayerPrefs alone.
		PlayerPrefs.Save();
		ResetStatics();
		Launch();
	}

	/// <summary>Starts the game at the intro, as a launch does.</summary>
	protected void Launch(string scene = "IntroScene")
	{
		PlayerPrefs.Save();
		Host.Start(scene);
	}

	/// <summary>Runs the host's commands, one a line.</summary>
	protected void Run(params string[] commands)
	{
		foreach (var c in commands) Host.Execute(c);
	}

	protected static GameObject Obj(string name) => Host.Find(name);
	protected static T Get<T>(string name) => Host.Find(name).GetComponent<T>();
	protected static bool Active(string name) => Engine.Objects.Any(o => o.name == name && o.activeInHierarchy);
	protected static bool Logged(string text) => UnityEngine.Debug.lines.Any(l => l.Contains(text));

	/// <summary>A Tri Series match from the menu, the tutorial seen.</summary>
	protected void TournamentMatch(bool final = false)
	{
		GameConstants.TutorialSeen = 1;
		Run("tap MenuScreenScript modeSelectionVisibility Tournament", "tap MenuScreenScript tournamentSelected Tournament1",
			"tap TournamentScript newGame", "tap MenuScreenScript modeSelectionVisibility TeamSelection",
			"tap TournamentScript playerTeam 0", "tap TournamentScript continueClicked", "tap TournamentScript continueClicked");
		GameConstants.isFinal = final;
		Run("tap MenuScreenScript LoadMatchScreen", "wait 0.1");
	}

	/// <summary>Intro, then the main menu.</summary>
	protected void ToMenu()
	{
		Launch();
		Run("wait 1", "tap IntroScript StartGame", "wait 1");
	}

	/// <summary>No script threw during the test.</summary>
	public void Dispose()
	{
		Environment.SetEnvironmentVariable("GAME_SERVER", null);
		// Dispose runs after each test, so any logged line starting with EXCEPTION fails that test
		// even when its own assertions passed.
		Assert.DoesNotContain(UnityEngine.Debug.lines, l => l.StartsWith("EXCEPTION"));
	}
}

/// <summary>Serves stubs/server on 127.0.0.1, as python3 -m http.server does for a run.</summary>
public sealed class ServerStandIn : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	public string Address { get; }

	public ServerStandIn()
	{
		string root = Path.Combine(Root(), "stubs", "server");
		// Tries ports upward from 18000. A listener error is caught only below 18100, so a failure
		// at port 18100 escapes the constructor.
		for (int port = 18000; ; port++)
		{
			try
			{
				Address = "http://127.0.0.1:" + port + "/";
				listener.Prefixes.Clear();
				listener.Prefixes.Add(Address);
				listener.Start();
				break;
			}
			catch (HttpListenerException) when (port < 18100) { }
		}
		// A background thread serves one request at a time. GetContext throws once the listener
		// stops, and that ends the loop.
		new Thread(() =>
		{
			while (listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = listener.GetContext(); } catch { return; }
				// The URL path maps straight onto a file under stubs/server. For example, a
				// request for dynamic_values/pct20/dynamic_values.json reads that relative file.
				string file = Path.Combine(root, ctx.Request.Url.AbsolutePath.TrimStart('/'));
				if (File.Exists(file)) { var bytes = File.ReadAllBytes(file); ctx.Response.OutputStream.Write(bytes, 0, bytes.Length); }
				else ctx.Response.StatusCode = 404;
				ctx.Response.Close();
			}
		}) { IsBackground = true }.Start();
		// GAME_SERVER is set only after the listener is serving. Dispose clears it again so that
		// later tests run with no server.
		Environment.SetEnvironmentVariable("GAME_SERVER", Address);
	}

	public static string Root()
	{
		var dir = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(dir, "Game.slnx"))) dir = Path.GetDirectoryName(dir);
		return dir;
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("GAME_SERVER", null);
		listener.Stop();
	}
}

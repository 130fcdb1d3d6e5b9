// Stand-in for the PlayerPrefsX helper: booleans as ints, arrays as JSON text, all in PlayerPrefs.
// A missing array key reads as an empty array.
using System.Text.Json;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool GetBool(string name, bool defaultValue = false) =>
		PlayerPrefs.HasKey(name) ? PlayerPrefs.GetInt(name) == 1 : defaultValue;

	public static bool SetBool(string name, bool value)
	{
		PlayerPrefs.SetInt(name, value ? 1 : 0);
		return true;
	}

	public static int[] GetIntArray(string key) => Read<int>(key);
	public static string[] GetStringArray(string key) => Read<string>(key);

	public static bool SetIntArray(string key, int[] value) => Write(key, value);
	public static bool SetStringArray(string key, string[] value) => Write(key, value);

	static T[] Read<T>(string key)
	{
		string text = PlayerPrefs.GetString(key);
		return text == "" ? new T[0] : JsonSerializer.Deserialize<T[]>(text);
	}

	static bool Write<T>(string key, T[] value)
	{
		PlayerPrefs.SetString(key, JsonSerializer.Serialize(value ?? new T[0]));
		return true;
	}
}

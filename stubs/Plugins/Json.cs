// Stand-ins for the MiniJSON parsers that the game bundles: MiniJSONModified (Hashtable, ArrayList,
// numbers as double) and MiniJSON.Json (Dictionary, List, integers as long). The parsing is
// handed on to System.Text.Json.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

public static class MiniJSONModified
{
	/// <summary>Null when the text isn't JSON.</summary>
	public static object jsonDecode(string json)
	{
		try { using (var doc = JsonDocument.Parse(json)) return Convert(doc.RootElement); }
		catch (JsonException) { return null; }
	}

	static object Convert(JsonElement e)
	{
		switch (e.ValueKind)
		{
			case JsonValueKind.Object:
				var h = new Hashtable();
				foreach (var p in e.EnumerateObject()) h[p.Name] = Convert(p.Value);
				return h;
			case JsonValueKind.Array: return new ArrayList(e.EnumerateArray().Select(Convert).ToList());
			case JsonValueKind.String: return e.GetString();
			case JsonValueKind.Number: return e.GetDouble();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			default: return null;
		}
	}

	public static string jsonEncode(object json) => JsonSerializer.Serialize(Plain(json));

	static object Plain(object o)
	{
		if (o is IDictionary d) { var r = new Dictionary<string, object>(); foreach (DictionaryEntry kv in d) r[kv.Key.ToString()] = Plain(kv.Value); return r; }
		if (o is IList l) return l.Cast<object>().Select(Plain).ToList();
		return o;
	}
}

namespace MiniJSON
{
	public static class Json
	{
		public static object Deserialize(string json)
		{
			// A null text throws ArgumentNullException here, unlike MiniJSON, which returns null.
			try { using (var doc = JsonDocument.Parse(json)) return Convert(doc.RootElement); }
			catch (JsonException) { return null; }
		}

		static object Convert(JsonElement e)
		{
			switch (e.ValueKind)
			{
				// A repeated key throws here, unlike MiniJSON, where the last value wins.
				case JsonValueKind.Object: return e.EnumerateObject().ToDictionary(p => p.Name, p => Convert(p.Value));
				case JsonValueKind.Array: return e.EnumerateArray().Select(Convert).ToList();
				case JsonValueKind.String: return e.GetString();
				case JsonValueKind.Number: return e.TryGetInt64(out var l) ? (object)l : e.GetDouble();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				default: return null;
			}
		}
	}
}

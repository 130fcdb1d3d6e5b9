/*
 * Routes Hashtable and string-dictionary encoding, and JSON decoding, to MiniJSONModified. The
 * decode helpers cast with as, so a decoded value of another type comes back as null.
 */
using System.Collections.Generic;
using System.Collections;

public static class MiniJSONModifiedExtensions
{
	public static string toJson(this Hashtable obj)
	{
		return MiniJSONModified.jsonEncode(obj);
	}
	
	public static string toJson(this Dictionary<string, string> obj)
	{
		return MiniJSONModified.jsonEncode(obj);
	}

	public static ArrayList arrayListFromJson(this string json)
	{
		return MiniJSONModified.jsonDecode(json) as ArrayList;
	}
	
	
	public static Hashtable hashtableFromJson(this string json)
	{
		return MiniJSONModified.jsonDecode(json) as Hashtable;
	}
}

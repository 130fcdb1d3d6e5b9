using UnityEngine;
using System.Collections;

/// <summary>
/// Loads the dynamic values (challenge, knockout and score-limit setups, power shots per pack) from
/// the server, falling back to the bundled file, and saves each array under its own key.
/// </summary>
public class load_challenge_scores : MonoBehaviour {

	public static int[] _values;

	void Start () {
		StartCoroutine(LoadValuesOnline());
	}

	IEnumerator LoadValuesOnline () {
		WWW req = new WWW("http://content.example/dynamic_values/pct20/dynamic_values.json");
		yield return req;
		Hashtable reqData = req.error == null ? MiniJSONModified.jsonDecode(req.text) as Hashtable : null;
		if (reqData == null) {
			TextAsset txt = Resources.Load("dynamic_values") as TextAsset;
			reqData = (Hashtable)MiniJSONModified.jsonDecode(txt.text);
		}
		foreach (DictionaryEntry entry in reqData) {
			ArrayList list = entry.Value as ArrayList;
			int[] values = new int[list.Count];
			for (int i = 0; i < list.Count; i++) {
				values[i] = int.Parse(list[i].ToString());
			}
			PlayerPrefsX.SetIntArray(entry.Key.ToString(), values);
		}
		PlayerPrefs.Save();
		// The power shots in each pack, which a purchase credits.
		_values = PlayerPrefsX.GetIntArray("Store_values");
		StoreHelper.no_of_coins_1 = _values[0];
		StoreHelper.no_of_coins_2 = _values[1];
		StoreHelper.no_of_coins_3 = _values[2];
		StoreHelper.no_of_coins_4 = _values[3];
		StoreHelper.no_of_coins_5 = _values[4];
	}
}

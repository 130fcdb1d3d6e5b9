/*
 * Copies challenge notification texts from JSON into PlayerPrefs, one string array per level. The
 * online coroutine fetches the JSON over the network. If the request reports an error, it falls
 * back to the copy bundled under Resources.
 */
using UnityEngine;
using System.Collections;

public class Challange_data_load : MonoBehaviour {

	public static Challange_data_load _inst;
	/// <summary>
	/// These are the root keys read in order, and level j+1 is stored under
	/// "level_{j+1}_description".
	/// </summary>
	string[] levels = { "Challange_level_1", "Challange_level_2", "Challange_level_3", "Challange_level_4", "Challange_level_5" };
	/// <summary>
	/// This buffer is reused for each level's ten notifications, so every level must list at least
	/// ten entries or the indexing throws.
	/// </summary>
	string[] description_info_ = new string[10];

	void Awake(){
		if (_inst == null) {
			_inst = this;
		}
	}

	public IEnumerator LoadNotification() {
		yield return new WaitForEndOfFrame ();
		TextAsset txt = Resources.Load("challenges_description") as TextAsset;
		Hashtable reqData = (Hashtable)MiniJSONModified.jsonDecode(txt.text);
		for(int j=0; j<5; j++ ){
			ArrayList result = reqData[levels[j]] as ArrayList;
			for(int i=0; i<10; i++ ){
				Hashtable teamList = result[i] as Hashtable;
				description_info_[i] = teamList["Notification"].ToString();
			}
			PlayerPrefsX.SetStringArray ("level_"+(j+1)+"_description",description_info_);
		}
	}
	
	public IEnumerator LoadNotificationOnline() {
		// The description text is cleared before the request starts.
		TransitionEffect._inst.Challenge_screen_description.text = "";
		WWW req = new WWW("http://content.example/dynamic_values/pct20/challenges_description.json");
		
		yield return req;
		if(req.error == null){
			Hashtable reqData = (Hashtable)MiniJSONModified.jsonDecode(req.text);
			for(int j=0; j<5; j++ ){
				ArrayList result = reqData[levels[j]] as ArrayList;
				for(int i=0; i<10; i++ ){
					Hashtable teamList = result[i] as Hashtable;
					description_info_[i] = teamList["Notification"].ToString();
				}
				PlayerPrefsX.SetStringArray ("level_"+(j+1)+"_description",description_info_);
			}
		}else{
			StartCoroutine(LoadNotification());
		}
	}
}

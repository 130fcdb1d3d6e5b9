/*
 * Copies squad data for 22 teams from a bundled JSON resource into PlayerPrefsX arrays. The keys
 * are the team name plus _PlayersTemp, _BattingStyleTemp, _PlayerTypeTemp and _SkillIndexTemp.
 * Start does this only while the intro hasn't started. A coroutine reads the same layout from a
 * web request and falls back to the bundled resource on any request error.
 */
using UnityEngine;
using System.Collections;

public class PlayerLoadScript : MonoBehaviour
{

	WWW wwwUrl;
	/// <summary>
	/// These 22 names are both the JSON keys and the PlayerPrefs key prefixes, so they must match
	/// the resource exactly.
	/// </summary>
	string[] teams = {"India","Australia","New Zealand","South Africa","Pakistan","Sri Lanka","Bangladesh","England","West Indies","Zimbabwe" ,"Ireland" , "U.A.E" , "Scotland" , "Afghanistan" ,  "Bangalore Blasters" , "Delhi Fighters" , "Chennai Strikers" , "Kolkata Wildcats" , "Mumbai Champions" , "Rajasthan Warriors" , "Punjab Lions" , "Hyderabad Heroes"};

	/// <summary>
	/// Reused buffers with one slot per squad member, refilled for each team before saving.
	/// </summary>
	string[] players =  new string[14];
	string[] battingstyle = new string[14];
	string[] playertype = new string[14];
	int[] skillindex = new int[14];	

	void Start () 
	{
		if(!GameConstants.isIntroStarted)
			LoadPlayerNamesOffline( );
	}
	
	void LoadPlayerNamesOffline()
	{
		TextAsset jsonFile = (TextAsset)Resources.Load("player_names_1", typeof(TextAsset));
		Hashtable hashtableReq	=	(Hashtable)MiniJSONModified.jsonDecode(jsonFile.text);
		
		// Expects every team key to be present with at least 14 entries. A missing key or a
		// shorter list throws inside the loop, and teams after it aren't saved.
		for (int i=0; i<22; i++)
				{
					 ArrayList result = (ArrayList)hashtableReq [teams [i]];
														
					for (int j=0; j<14; j++)
						{
					 			Hashtable teamList = (Hashtable)result [j];
					 	
					 			players [j] = teamList ["Name"].ToString ();
						 		battingstyle [j] = teamList ["BattingStyle"].ToString ();
						 		playertype [j] = teamList ["PlayerType"].ToString ();
								// SkillIndex is read as text and parsed, so it must be an integer
								// string.
								skillindex[j] = int.Parse(teamList ["SkillIndex"].ToString());	 
						}
					
						PlayerPrefsX.SetStringArray (teams [i] + "_PlayersTemp", players);
						PlayerPrefsX.SetStringArray (teams [i] + "_BattingStyleTemp", battingstyle);
						PlayerPrefsX.SetStringArray (teams [i] + "_PlayerTypeTemp", playertype);
						PlayerPrefsX.SetIntArray (teams [i] + "_SkillIndexTemp", skillindex);
				}
	}

	IEnumerator loadPlayerNames()
	{
			WWW req	=	new WWW("http://cdn.cricketgame.example/mobile_games/wmc2015_android/player_names_1.json");
			
			yield return req;
				
			// With no error the response is decoded as the same team-keyed shape. Otherwise the
			// offline load runs instead.
			if (req.error == null) 
			{			 
					 Hashtable reqData =(Hashtable)MiniJSONModified.jsonDecode(req.text);
						for(int k = 0; k < 22; k++)
						{
				        		ArrayList result	=	reqData[teams[k]] as ArrayList;
								for(int i=0; i<14; i++)
								{
						 			Hashtable teamList	=	result[i] as Hashtable;
							 			
								 	players[i] = teamList["Name"].ToString();
							 		battingstyle[i] = teamList["BattingStyle"].ToString();	
							 		playertype[i] = teamList["PlayerType"].ToString();
									skillindex[i] = int.Parse(teamList["SkillIndex"].ToString());
									Debug.Log("PLAYER " + players[i] + " TEAM " + teams[k] + "skill" + skillindex[i]);
								}
							
								PlayerPrefsX.SetStringArray(teams[k] +"_PlayersTemp",  players);
								PlayerPrefsX.SetStringArray (teams [k] + "_BattingStyleTemp", battingstyle);
								PlayerPrefsX.SetStringArray (teams [k] + "_PlayerTypeTemp", playertype);
								PlayerPrefsX.SetIntArray (teams [k] + "_SkillIndexTemp", skillindex);
						}

		
			}
			else
					LoadPlayerNamesOffline();
			
	}
}

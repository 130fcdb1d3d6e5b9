/*
 * Builds the premier knockout screen when the saved tournament in progress is Tournament4. It
 * fills seven opponent slots with every team except the player's own, then reads seven stored
 * flags to mark each match as open (Info) or Locked. Each open match also becomes the current
 * match and opponent in the static fields of Knockout_challenges and GameConstants, so the
 * highest-numbered open one ends up selected. The per-match buttons repeat that selection, show
 * the challenge text from Knockout_challenges and grow DescriptionScreen with a DOTween scale.
 * Closing shrinks it to zero, and Main_play_knockout loads the match scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class Knockout_setup : MonoBehaviour {

	public static Knockout_setup _inst;

	public Image[] Team_icon_button;
	public Text[] Team_names;
	public Text[] button_texts;

	/// <summary>
	/// Eight names in the same order as Team_icons; only seven slots are shown because the player's
	/// own team is left out.
	/// </summary>
	public string[] team_names_unselected = new string[8]{"Bangalore Blasters","Delhi Fighters","Chennai Strikers","Kolkata Wildcats","Mumbai Champions","Rajasthan Warriors","Punjab Lions","Hyderabad Heroes"};
	public Sprite[] Team_icons;
	public string[] tempArray;
	public int selected_team_number = 0;
	/// <summary>
	/// Index into team_names_unselected and Team_icons; assumed to be 0 when the loop in Start
	/// begins.
	/// </summary>
	public int jumper = 0;

	/// <summary>
	/// A value of 1 marks the match as open; PlayerPrefs.GetInt returns 0 for a missing key, so
	/// unplayed matches load as locked.
	/// </summary>
	public int knockout_matches_0 = 0;
	public int knockout_matches_1 = 0;
	public int knockout_matches_2 = 0;
	public int knockout_matches_3 = 0;
	public int knockout_matches_4 = 0;
	public int knockout_matches_5 = 0;
	public int knockout_matches_6 = 0;

	public Transform DescriptionScreen;

	public Image[] Info_lock_buttons;

	public Sprite Locked_sprite;
	public Sprite Info_sprite;

	/// <summary>
	/// Only the first instance to wake becomes _inst; later instances leave it unchanged.
	/// </summary>
	void Awake()
	{
		if(_inst == null)
		{
			_inst = this;
		}
	}

	// Use this for initialization
	public IEnumerator Start () {
		
		// The whole set-up runs only for this tournament; any other saved value ends the coroutine
		// with the screen left as authored.
		if(PlayerPrefs.GetString("Tournament in Progress") == "Tournament4")
		{
			// Waits for the end of the frame so other scene objects have run their start-up before
			// Tournament4Script1._inst is read.
			yield return new WaitForEndOfFrame();
			selected_team_number = Tournament4Script1._inst.playerNo;

			// The saved team number replaces the value just read, so the stored preference decides
			// which team is skipped.
			selected_team_number = PlayerPrefs.GetInt("ourteam");

			
			// jumper advances once per slot and once more at the player's slot, skipping that
			// team. Example: team 2 gives slots 0 to 6 the names 0,1,3,4,5,6,7. If the saved
			// number is 7 or more, no skip happens and names 0 to 6 appear.
			for(int i=0 ; i <7 ; i++)
			{
				
				if(i!=selected_team_number)
				{
					Team_icon_button[i].sprite = Team_icons[jumper];
					Team_icon_button[i].SetNativeSize();
					Team_names[i].text = team_names_unselected[jumper];
				}
				
				else
				{
					jumper++;
					Team_icon_button[i].sprite = Team_icons[jumper];
					Team_icon_button[i].SetNativeSize();
					Team_names[i].text = team_names_unselected[jumper];
					
				}
				
				jumper++;

				
				
			}

			print("start of the premier knockout called");

			knockout_matches_0 = PlayerPrefs.GetInt("knock_0");
			knockout_matches_1 = PlayerPrefs.GetInt("knock_1");
			knockout_matches_2 = PlayerPrefs.GetInt("knock_2");
			knockout_matches_3 = PlayerPrefs.GetInt("knock_3");
			knockout_matches_4 = PlayerPrefs.GetInt("knock_4");
			knockout_matches_5 = PlayerPrefs.GetInt("knock_5");
			knockout_matches_6 = PlayerPrefs.GetInt("knock_6");
			

			// Match 0 is treated as open whatever was stored under knock_0.
			knockout_matches_0 = 1;

			// Blocks run in order 0 to 6 and each open one overwrites the current match and
			// opponent. With knock_0 to knock_2 open and the rest closed, _Current_PremierMatch
			// ends as 2 and the opponent is Team_names[2].
			if(knockout_matches_0 == 1)
			{
				button_texts[0].text = "Info";
				button_texts[0].color = new Color(0.15f,0.25f,0.07f,1.0f);
				Info_lock_buttons[0].sprite = Info_sprite;
				Knockout_challenges._Current_PremierMatch = 0;
				GameConstants.currentOpponent = Team_names[0].text;
				GameConstants.setOpponentColor2(Team_names[0].text);
			}

			else
			{
				button_texts[0].text = "Locked";
				button_texts[0].color = Color.white;
				Info_lock_buttons[0].sprite = Locked_sprite;
				
			}


			if(knockout_matches_1 == 1)
			{
				button_texts[1].text = "Info";
				button_texts[1].color = new Color(0.15f,0.25f,0.07f,1.0f);
				Info_lock_buttons[1].sprite = Info_sprite;
				Knockout_challenges._Current_PremierMatch = 1;
				GameConstants.currentOpponent = Team_names[1].text;
				GameConstants.setOpponentColor2(Team_names[1].text);
			}

			else
			{
				button_texts[1].text = "Locked";
				button_texts[1].color = Color.white;
				Info_lock_buttons[1].sprite = Locked_sprite;
				
			}


			if(knockout_matches_2 == 1)
			{
				button_texts[2].text = "Info";
				button_texts[2].color = new Color(0.15f,0.25f,0.07f,1.0f);
				Info_lock_buttons[2].sprite = Info_sprite;
				Knockout_challenges._Current_PremierMatch = 2;
				GameConstants.currentOpponent = Team_names[2].text;
				GameConstants.setOpponentColor2(Team_names[2].text);
			}

			else
			{
				button_texts[2].text = "Locked";
				button_texts[2].color = Color.white;
				Info_lock_buttons[2].sprite = Locked_sprite;
				
			}

			if(knockout_matches_3 == 1)
			{
				button_texts[3].text = "Info";
				button_texts[3].color = new Color(0.15f,0.25f,0.07f,1.0f);
				Info_lock_buttons[3].sprite = Info_sprite;
				Knockout_challenges._Current_PremierMatch = 3;
				GameConstants.currentOpponent = Team_names[3].text;
				GameConstants.setOpponentColor2(Team_names[3].text);
			}

			else
			{
				button_texts[3].text = "Locked";
				button_texts[3].color = Color.white;
				Info_lock_buttons[3].sprite = Locked_sprite;
				
			}

			if(knockout_matches_4 == 1)
			{
				button_texts[4].text = "Info";
				button_texts[4].color = new Color(0.15f,0.25f,0.07f,1.0f);
				Info_lock_buttons[4].sprite = Info_sprite;
				Knockout_challenges._Current_PremierMatch = 4;
				GameConstants.currentOpponent = Team_names[4].text;
				GameConstants.setOpponentColor2(Team_names[4].text);
			}

			else
			{
				button_texts[4].text = "Locked";
				button_texts[4].color = Color.white;
				Info_lock_buttons[4].sprite = Locked_sprite;
				
			}

			if(knockout_matches_5 == 1)
			{
				button_texts[5].text = "Info";
				button_texts[5].color = new Color(0.15f,0.25f,0.07f,1.0f);
				Info_lock_buttons[5].sprite = Info_sprite;
				Knockout_challenges._Current_PremierMatch = 5;
				GameConstants.currentOpponent = Team_names[5].text;
				GameConstants.setOpponentColor2(Team_names[5].text);
			}

			else
			{
				button_texts[5].text = "Locked";
				button_texts[5].color = Color.white;
				Info_lock_buttons[5].sprite = Locked_sprite;
				
			}

			if(knockout_matches_6 == 1)
			{
				button_texts[6].text = "Info";
				button_texts[6].color = new Color(0.15f,0.25f,0.07f,1.0f);
				Info_lock_buttons[6].sprite = Info_sprite;
				Knockout_challenges._Current_PremierMatch = 6;
				GameConstants.currentOpponent = Team_names[6].text;
				GameConstants.setOpponentColor2(Team_names[6].text);
			}

			else
			{
				button_texts[6].text = "Locked";
				button_texts[6].color = Color.white;
				Info_lock_buttons[6].sprite = Locked_sprite;
				
			}


		}
		

	
	}

	/// <summary>
	/// Does nothing while match 0 is locked; otherwise it reselects the match and needs
	/// Knockout_challenges._inst with its Match_conditions already filled.
	/// </summary>
	public void button_open_description_0()
	{
		if(knockout_matches_0 == 1)
		{
			Knockout_challenges._Current_PremierMatch = 0;
			OpponentTextScript.opponentText.text = Knockout_challenges._inst.Match_conditions[0];
			StartCoroutine(open_description_screen_routine());
		}
	}

	public void button_open_description_1()
	{
		if(knockout_matches_1 == 1)
		{
			Knockout_challenges._Current_PremierMatch = 1;
			OpponentTextScript.opponentText.text = Knockout_challenges._inst.Match_conditions[1];
			StartCoroutine(open_description_screen_routine());
		}
	}
	public void button_open_description_2()
	{
		if(knockout_matches_2 == 1)
		{
			Knockout_challenges._Current_PremierMatch = 2;
			OpponentTextScript.opponentText.text = Knockout_challenges._inst.Match_conditions[2];
			StartCoroutine(open_description_screen_routine());
		}
	}

	public void button_open_description_3()
	{
		if(knockout_matches_3 == 1)
		{
			Knockout_challenges._Current_PremierMatch = 3;
			OpponentTextScript.opponentText.text = Knockout_challenges._inst.Match_conditions[3];
			StartCoroutine(open_description_screen_routine());
		}
	}

	public void button_open_description_4()
	{
		if(knockout_matches_4 == 1)
		{
			Knockout_challenges._Current_PremierMatch = 4;
			OpponentTextScript.opponentText.text = Knockout_challenges._inst.Match_conditions[4];
			StartCoroutine(open_description_screen_routine());
		}
	}

	public void button_open_description_5()
	{
		if(knockout_matches_5 == 1)
		{
			Knockout_challenges._Current_PremierMatch = 5;
			OpponentTextScript.opponentText.text = Knockout_challenges._inst.Match_conditions[5];
			StartCoroutine(open_description_screen_routine());
		}
	}

	public void button_open_description_6()
	{
		if(knockout_matches_6 == 1)
		{
			Knockout_challenges._Current_PremierMatch = 6;
			OpponentTextScript.opponentText.text = Knockout_challenges._inst.Match_conditions[6];
			StartCoroutine(open_description_screen_routine());
		}
	}

	/// <summary>
	/// Tweens the panel to its fixed open size over half a second; the wait after it has no further
	/// step.
	/// </summary>
	IEnumerator open_description_screen_routine()
	{
		DescriptionScreen.DOScale(new Vector3(9.656868f,5.852647f,5.852647f),0.5f);
		yield return new WaitForSeconds(0.5f);
	}

	public void Close_description_screen()
	{
		StartCoroutine(Close_description_screen_routine());
	}

	/// <summary>
	/// Shrinks the panel back to zero scale over half a second without waiting for the tween to
	/// end.
	/// </summary>
	IEnumerator Close_description_screen_routine()
	{
		DescriptionScreen.DOScale(Vector3.zero,0.5f);
		yield return new WaitForEndOfFrame();
	}

	/// <summary>
	/// Static fields set above, such as _Current_PremierMatch and GameConstants.currentOpponent,
	/// keep their values across the scene load.
	/// </summary>
	public void Main_play_knockout()
	{
		Application.LoadLevel("InGameScene");
		
	}

}

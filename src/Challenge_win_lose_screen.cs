/*
 * Drives the end-of-challenge result screen. _StartUP fills the title, comment and country labels
 * from the static won/lost flags in New_Challenge_manager and shows the panel. The button handlers
 * then return to challenge selection, reload the match, open the shop, toggle sound or move on to
 * the next challenge. _next holds most of the logic: it advances
 * TransitionEffect.current_challenge_numb using per-level win arrays, then calls the matching
 * Challenge_N method on that level's singleton. Both _ChallengeSelection and _next clear the
 * shared won/lost flags, so _StartUP has to read them before either handler runs.
 */
using System.Collections;
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;
public class Challenge_win_lose_screen : MonoBehaviour
{
	public Text Win_lose_text,Win_lose_comment;
	public GameObject new_challenge_win_lose_screen;
	public GameObject Back_button;
	public GameObject Retry_button;
	public GameObject Next_button;
	
	/// <summary>
	/// Set in Awake to the first instance that wakes; any later instance leaves it unchanged.
	/// </summary>
	public static Challenge_win_lose_screen _inst;
	
	
	public GameObject menu_screen;	
	public GameObject _lower_panel_button;
	public GameObject _Challenge_screen;
	/// <summary>
	/// On a loss, _StartUP swaps these, so MyCountry always names the winning side.
	/// </summary>
	public Text MyCountry,OppCountry,Inbetween;
	
	
	
	
	/// <summary>
	/// Indexed directly by GameConstants.MyCountryID and OppCountryID, so those IDs must fall in 0
	/// to 13 or _StartUP throws an index error.
	/// </summary>
	public string[] Countries = {"INDIA","AUSTRALIA","NEW ZEALAND","SOUTH AFRICA","PAKISTAN","SRILANKA","ENGLAND","WEST INDIES",
		"BANGLADESH","ZIMBABWE","IRELAND","UAE","SCOTLAND","AFGHANISTAN"};
	/// <summary>
	/// Reset to false at the start of each _next call and set to true only when challenge 10 of
	/// levels 1 to 4 ends with at least 7 wins.
	/// </summary>
	public bool if_on_10;
	public bool pressed;
	public Button Sound_btn;
	public Sprite sound_on;
	public Sprite sound_off;
	
	
	public Button soundbutton_win_screen,soundbutton_lose_screen,soundbutton_netpractice;
	
	
	/// <summary>
	/// Sets all four sound buttons to one sprite that matches the current sound setting. Here
	/// pressed is true when sound is off.
	/// </summary>
	void Start()
	{
		if(!GameConstants.soundsEnabled)
		{
			pressed = true;
			Sound_btn.image.sprite = sound_off;
			soundbutton_win_screen.image.sprite = sound_off;
			soundbutton_lose_screen.image.sprite = sound_off;
			soundbutton_netpractice.image.sprite = sound_off;
			
		} else
		{
			pressed = false;
			Sound_btn.image.sprite = sound_on;
			soundbutton_win_screen.image.sprite = sound_on;
			soundbutton_lose_screen.image.sprite = sound_on;
			soundbutton_netpractice.image.sprite = sound_on;
			
		}
	}
	
	void Awake()
	{
		if(_inst == null)
		{
			_inst = this;
		}
		
	}
	
	/// <summary>
	/// If neither flag is set, the labels keep their previous text, but the panel is still shown.
	/// </summary>
	public void _StartUP()
	{
		Back_button.SetActive(false);
		_lower_panel_button.SetActive(false);
		// A won check comes first, so if both flags were set the screen shows a win.
		if(New_Challenge_manager.Challenge_won)
		{
			Win_lose_text.text = "CHALLENGE WON";
			Win_lose_comment.text = "BRAVO !!!";
			MyCountry.text = Countries[GameConstants.MyCountryID];
			OppCountry.text = Countries[GameConstants.OppCountryID];
		}
		else if(New_Challenge_manager.Challenge_lost)
		{
			Win_lose_text.text = "CHALLENGE LOST";
			Win_lose_comment.text = "SORRY !!!";
			MyCountry.text = Countries[GameConstants.OppCountryID];
			OppCountry.text = Countries[GameConstants.MyCountryID];
		}
		new_challenge_win_lose_screen.SetActive(true);
	}
	
	/// <summary>
	/// Clears both result flags so the next _StartUP reflects only a newly finished challenge. It
	/// then restores the back button and lower panel that _StartUP hid.
	/// </summary>
	public void _ChallengeSelection()
	{
		FlurryHelper.LogEvent ("ES - Chapter Selection");
		New_Challenge_manager.Challenge_won = false;
		New_Challenge_manager.Challenge_lost = false;
		print("Challenge selection");
		Back_button.SetActive(true);
		
		
		new_challenge_win_lose_screen.SetActive(false);
		_lower_panel_button.SetActive(true);
		MenuVisibilityScript._inst.modeSelectionVisibility("ImpresSelector");
	}
	
	/// <summary>
	/// Resetting timeScale to 1 keeps the loaded scene from inheriting a paused or slowed clock.
	/// </summary>
	public void _retry()
	{
		Application.LoadLevel("Blank");
		Time.timeScale = 1;
		FlurryHelper.LogEvent ("ES - Replay");
		// Starts the async load of InGameScene, with the coroutine started by name on this
		// component.
		StartCoroutine("StartInGame");
		
	}
	IEnumerator StartInGame()
	{
		AsyncOperation async = Application.LoadLevelAsync("InGameScene");
		yield return async;
	}
	
	/// <summary>
	/// Picks the next challenge from the current level and challenge number. Unless if_on_10 is
	/// set, it then launches that challenge.
	/// </summary>
	public void _next()
	{
		FlurryHelper.LogEvent ("ES - Next Match");
		Back_button.SetActive(true);
		new_challenge_win_lose_screen.SetActive(false);
		New_Challenge_manager.Challenge_lost = false;
		New_Challenge_manager.Challenge_won = false;
		if_on_10 = false;
		
		// Counts entries equal to 1 in the current level's win array. Only levels 1 to 4 fill this
		// count.
		int _data_c = 0;
		
		
		if(TransitionEffect.current_level_numb == 1)
		{
			for(int i=0;i<New_Challenge_manager.level_1_challenge_win.Length;i++)
			{
				
				if(New_Challenge_manager.level_1_challenge_win[i]==1)
					_data_c++;
			}
			// For challenges 1 to 9, the number simply advances by one, whatever the win count.
			if(TransitionEffect.current_challenge_numb < 10)
			{
				print("+++");
				TransitionEffect.current_challenge_numb++;
			}
			else if(TransitionEffect.current_challenge_numb == 10 && _data_c >= 7)
			{
				print("---");
				// Stops the launch switch below from running for this call.
				if_on_10 = true;
				Back_button.SetActive(true);
				
				new_challenge_win_lose_screen.SetActive(false);
				_lower_panel_button.SetActive(true);
				MenuVisibilityScript._inst.modeSelectionVisibility("ImpresSelector");
			}
			else if(TransitionEffect.current_challenge_numb == 10 && _data_c < 7)
			{
				print ("***");
				for(int i=0;i<New_Challenge_manager.level_1_challenge_win.Length;i++)
				{
					
					if(New_Challenge_manager.level_1_challenge_win[i]==0)
					{
						TransitionEffect.current_challenge_numb = i+1;
					}
				}
				
			}
			
			
		}
		else if(TransitionEffect.current_level_numb == 2)
		{
			for(int i=0;i<New_Challenge_manager.level_1_challenge_win.Length;i++)
			{
				
				if(New_Challenge_manager.level_2_challenge_win[i]==1)
					_data_c++;
			}
			if(TransitionEffect.current_challenge_numb < 10)
			{
				TransitionEffect.current_challenge_numb++;
			}
			else if(TransitionEffect.current_challenge_numb == 10 && _data_c >= 7)
			{
				if_on_10 = true;
				
				Back_button.SetActive(true);
				
				new_challenge_win_lose_screen.SetActive(false);
				_lower_panel_button.SetActive(true);
				MenuVisibilityScript._inst.modeSelectionVisibility("ImpresSelector");
			}
			else if(TransitionEffect.current_challenge_numb == 10 && _data_c < 7)
			{
				for(int i=0;i<New_Challenge_manager.level_1_challenge_win.Length;i++)
				{
					
					if(New_Challenge_manager.level_2_challenge_win[i]==0)
					{
						TransitionEffect.current_challenge_numb = i+1;
					}
				}
			}
		}
		else if(TransitionEffect.current_level_numb == 3)
		{
			for(int i=0;i<New_Challenge_manager.level_1_challenge_win.Length;i++)
			{
				
				if(New_Challenge_manager.level_3_challenge_win[i]==1)
					_data_c++;
			}
			if(TransitionEffect.current_challenge_numb < 10)
			{
				TransitionEffect.current_challenge_numb++;
			}
			else if(TransitionEffect.current_challenge_numb == 10 && _data_c >= 7)
			{
				if_on_10 = true;
				
				Back_button.SetActive(true);
				
				new_challenge_win_lose_screen.SetActive(false);
				_lower_panel_button.SetActive(true);
				MenuVisibilityScript._inst.modeSelectionVisibility("ImpresSelector");
			}
			else if(TransitionEffect.current_challenge_numb == 10 && _data_c < 7)
			{
				for(int i=0;i<New_Challenge_manager.level_1_challenge_win.Length;i++)
				{
					
					if(New_Challenge_manager.level_3_challenge_win[i]==0)
					{
						TransitionEffect.current_challenge_numb = i+1;
					}
				}
			}
		}
		else if(TransitionEffect.current_level_numb == 4)
		{
			for(int i=0;i<New_Challenge_manager.level_1_challenge_win.Length;i++)
			{
				
				if(New_Challenge_manager.level_4_challenge_win[i]==1)
					_data_c++;
			}
			if(TransitionEffect.current_challenge_numb < 10)
			{
				TransitionEffect.current_challenge_numb++;
			}
			else if(TransitionEffect.current_challenge_numb == 10 && _data_c >= 7)
			{
				if_on_10 = true;
				
				Back_button.SetActive(true);
				
				new_challenge_win_lose_screen.SetActive(false);
				_lower_panel_button.SetActive(true);
				MenuVisibilityScript._inst.modeSelectionVisibility("ImpresSelector");
			}
			else if(TransitionEffect.current_challenge_numb == 10 && _data_c < 7)
			{
				for(int i=0;i<New_Challenge_manager.level_1_challenge_win.Length;i++)
				{
					
					if(New_Challenge_manager.level_4_challenge_win[i]==0)
					{
						TransitionEffect.current_challenge_numb = i+1;
					}
				}
			}
		}
		else if(TransitionEffect.current_level_numb == 5)
		{
			if(TransitionEffect.current_challenge_numb <10)
			{
				TransitionEffect.current_challenge_numb++;
				
			}
		}
		
		// Sets mode selection visible before launching. A level or challenge number outside 1 to 5
		// or 1 to 10 matches no case, so nothing is launched.
		if(!if_on_10)
		{
			MenuVisibilityScript._inst.modeSelectionVisibility("ImpresSelector");
			switch(TransitionEffect.current_level_numb)
			{
			// Unlike levels 2 to 5, level 1 does not write TransitionEffect's level_text here.
			case 1:
				switch(TransitionEffect.current_challenge_numb)
				{
				case 1:
					Challange_level_1._inst.Challenge_1();
					
					break;
				case 2:
					Challange_level_1._inst.Challenge_2();
					
					break;
				case 3:
					Challange_level_1._inst.Challenge_3();
					
					break;
				case 4:
					Challange_level_1._inst.Challenge_4();
					
					break;
				case 5:
					Challange_level_1._inst.Challenge_5();
					
					break;
				case 6:
					Challange_level_1._inst.Challenge_6();
					
					break;
				case 7:
					Challange_level_1._inst.Challenge_7();
					
					break;
				case 8:
					Challange_level_1._inst.Challenge_8();
					
					break;
				case 9:
					Challange_level_1._inst.Challenge_9();
					
					break;
				case 10:
					Challange_level_1._inst.Challenge_10();
					
					break;
				}
				break;
			case 2:
				TransitionEffect._inst.level_text.text = "LEVEL 2";
				
				switch(TransitionEffect.current_challenge_numb)
				{
				case 1:
					Challange_level_2._inst.Challenge_1();
					
					break;
				case 2:
					Challange_level_2._inst.Challenge_2();
					
					break;
				case 3:
					Challange_level_2._inst.Challenge_3();
					
					break;
				case 4:
					Challange_level_2._inst.Challenge_4();
					
					break;
				case 5:
					Challange_level_2._inst.Challenge_5();
					
					break;
				case 6:
					Challange_level_2._inst.Challenge_6();
					
					break;
				case 7:
					Challange_level_2._inst.Challenge_7();
					
					break;
				case 8:
					Challange_level_2._inst.Challenge_8();
					
					break;
				case 9:
					Challange_level_2._inst.Challenge_9();
					
					break;
				case 10:
					Challange_level_2._inst.Challenge_10();
					
					break;
				}
				break;
			case 3:
				TransitionEffect._inst.level_text.text = "LEVEL 3";
				
				switch(TransitionEffect.current_challenge_numb)
				{
				case 1:
					Challange_level_3._inst.Challenge_1();
					
					break;
				case 2:
					Challange_level_3._inst.Challenge_2();
					
					break;
				case 3:
					Challange_level_3._inst.Challenge_3();
					
					break;
				case 4:
					Challange_level_3._inst.Challenge_4();
					
					break;
				case 5:
					Challange_level_3._inst.Challenge_5();
					
					break;
				case 6:
					Challange_level_3._inst.Challenge_6();
					
					break;
				case 7:
					Challange_level_3._inst.Challenge_7();
					
					break;
				case 8:
					Challange_level_3._inst.Challenge_8();
					
					break;
				case 9:
					Challange_level_3._inst.Challenge_9();
					
					break;
				case 10:
					Challange_level_3._inst.Challenge_10();
					
					break;
				}
				break;
			case 4:
				TransitionEffect._inst.level_text.text = "LEVEL 4";
				
				switch(TransitionEffect.current_challenge_numb)
				{
				case 1:
					Challange_level_4._inst.Challenge_1();
					
					break;
				case 2:
					Challange_level_4._inst.Challenge_2();
					
					break;
				case 3:
					Challange_level_4._inst.Challenge_3();
					
					break;
				case 4:
					Challange_level_4._inst.Challenge_4();
					
					break;
				case 5:
					Challange_level_4._inst.Challenge_5();
					
					break;
				case 6:
					Challange_level_4._inst.Challenge_6();
					
					break;
				case 7:
					Challange_level_4._inst.Challenge_7();
					
					break;
				case 8:
					Challange_level_4._inst.Challenge_8();
					
					break;
				case 9:
					Challange_level_4._inst.Challenge_9();
					
					break;
				case 10:
					Challange_level_4._inst.Challenge_10();
					
					break;
				}
				break;
			case 5:
				TransitionEffect._inst.level_text.text = "LEVEL 5";
				
				switch(TransitionEffect.current_challenge_numb)
				{
				case 1:
					Challange_level_5._inst.Challenge_1();
					
					break;
				case 2:
					Challange_level_5._inst.Challenge_2();
					
					break;
				case 3:
					Challange_level_5._inst.Challenge_3();
					
					break;
				case 4:
					Challange_level_5._inst.Challenge_4();
					
					break;
				case 5:
					Challange_level_5._inst.Challenge_5();
					
					break;
				case 6:
					Challange_level_5._inst.Challenge_6();
					
					break;
				case 7:
					Challange_level_5._inst.Challenge_7();
					
					break;
				case 8:
					Challange_level_5._inst.Challenge_8();
					
					break;
				case 9:
					Challange_level_5._inst.Challenge_9();
					
					break;
				case 10:
					Challange_level_5._inst.Challenge_10();
					
					break;
				}
				break;
			}
		}
	}
	
	/// <summary>
	/// Only hides the result panel and starts a challenge through TransitionEffect. It changes
	/// neither flags nor counters.
	/// </summary>
	public void _rate_us()
	{
		
		new_challenge_win_lose_screen.SetActive(false);
		TransitionEffect._inst.StartChallenge();
	}
	public void _shop()
	{
		Application.LoadLevel("ShopScene");
	}
	/// <summary>
	/// The branch depends on the setting before SoundManager.ToggleSound runs at the end. When
	/// sounds are currently off, the buttons get the on sprite, and the branch counts and logs a
	/// Sound ON event. Here pressed is true when switching on, the opposite of its meaning in
	/// Start.
	/// </summary>
	public void _Sound()
	{
		if(!GameConstants.soundsEnabled)
		{
			
			pressed = true;
			Sound_btn.image.sprite = sound_on;
			soundbutton_win_screen.image.sprite = sound_on;
			soundbutton_lose_screen.image.sprite = sound_on;
			soundbutton_netpractice.image.sprite = sound_on;
			
			// Both counters live on CareerScript and only grow. Each event sends its running total
			// as a parameter.
			CareerScript.SoundONInEndScreen++;
			FlurryHelper.LogEvent("Sound ON", new string[] { "Source", "End Screen", "SoundONInEndScreen", CareerScript.SoundONInEndScreen.ToString() });
			
			FlurryHelper.LogEvent ("ES - Sound");
		}
		else
		{
			pressed = false;
			Sound_btn.image.sprite = sound_off;
			soundbutton_win_screen.image.sprite = sound_off;
			soundbutton_lose_screen.image.sprite = sound_off;
			soundbutton_netpractice.image.sprite = sound_off;
			
			CareerScript.SoundOFFInEndScreen++;
			FlurryHelper.LogEvent("Sound OFF", new string[] { "Source", "End Screen","SoundOFFInEndScreen",CareerScript.SoundOFFInEndScreen.ToString() });
			FlurryHelper.LogEvent ("ES - Sound");
		}
		SoundManager.ToggleSound();
	}
}

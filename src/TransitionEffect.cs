/*
 * Drives the five-level challenge select screen. Start makes sure a TheIncompleteLevel preference
 * exists and starts the online challenge-description load unless a static flag shows it was
 * already started. _Start reads each level's stored win array, paints every challenge patch orange
 * for a win or blue otherwise, and counts the wins. It removes the next level's lock overlay once
 * a level has seven wins, and grants an achievement when all five levels reach ten. The Previous
 * and Next buttons move between levels 1 to 5 and relabel the heading. Popups are toggled with
 * SetActive, and StartChallenge logs an analytics event before switching to the match screen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class TransitionEffect : MonoBehaviour {

	public Transform levels;
	public GameObject Next_btn_obj;
	public GameObject Previous_btn_obj;

	/// <summary>
	/// Level shown on screen, kept between 1 and 5 by Previous_btn and Next_btn.
	/// </summary>
	public int level_on_screen = 1;
	public int no_of_won_challenges_level_1 = 0;
	public int no_of_won_challenges_level_2 = 0;
	public int no_of_won_challenges_level_3 = 0;
	public int no_of_won_challenges_level_4 = 0;
	public int no_of_won_challenges_level_5 = 0;

	public int Challenge_Number = 0;

	public GameObject Challenge_screen;
	public int Current_open_level = 0;
	public Text Challenge_screen_number_heading_text;
	public Text Challenge_screen_description;

	/// <summary>
	/// Index 0 of these four arrays is hidden when level 1 has seven wins, up to index 3 for level
	/// 4, so each needs at least four entries.
	/// </summary>
	public GameObject[] locked_levels;
	public GameObject[] level_lock_image;
	public GameObject[] level_lock_text;
	public GameObject[] Unlock_conditions_text;

	/// <summary>
	/// Public statics, so any script can set the chosen level and challenge before StartChallenge
	/// reads them.
	/// </summary>
	public static int current_level_numb = 0;
	public static int current_challenge_numb = 0;
	public Text Unlock_message;
	public GameObject level_unlock_screen;

	public Text level_text;

	public Image[] Challenge_1_patches;
	public Image[] Challenge_2_patches;
	public Image[] Challenge_3_patches;
	public Image[] Challenge_4_patches;
	public Image[] Challenge_5_patches;

	/// <summary>
	/// orange_patch marks a won challenge and blue_patch one not yet won.
	/// </summary>
	public Sprite blue_patch;
	public Sprite orange_patch;

	public static TransitionEffect _inst = null;

	public int TheIncompleteLevel = 1;

	/// <summary>
	/// Keeps the first instance as _inst; later instances do not replace it.
	/// </summary>
	void Awake()
	{
		if(_inst == null)
		{
			_inst = this;
		}
	}
	// Use this for initialization
	void Start ()
	{

		// Writes the default of 1 only when the key is absent, so saved progress is kept, and
		// saves at once.
		if (!PlayerPrefs.HasKey ("TheIncompleteLevel")) {

			PlayerPrefs.SetInt("TheIncompleteLevel", 1);
			PlayerPrefs.Save();
		}

		// Because the flag is static, every instance in the run shares it, so a later load of this
		// screen does not start a second fetch. Challange_data_load._inst must exist by the time
		// Start runs.
		if (!fetching_description) {
			fetching_description = true;
			StartCoroutine (Challange_data_load._inst.LoadNotificationOnline ());
		}
	}


	/// <summary>
	/// Set to true when the description fetch is started; this class never sets it back.
	/// </summary>
	public static bool fetching_description = false;

	/// <summary>
	/// Must be called to refresh the patches and locks, because Start does not call it. Counts are
	/// reset first so repeated calls do not add up.
	/// </summary>
	public void _Start()
	{	
		print("_start called by next");

		no_of_won_challenges_level_1 = 0;
		no_of_won_challenges_level_2 = 0;
		no_of_won_challenges_level_3 = 0;
		no_of_won_challenges_level_4 = 0;
		no_of_won_challenges_level_5 = 0;
		
		// A level with no stored key keeps its patches as they are and a win count of 0.
		if(PlayerPrefs.HasKey("level_1_challenge_win"))
		{
			// The stored array replaces the static one in New_Challenge_manager, and each entry
			// equal to 1 is a win. Challenge_1_patches must be at least as long; a stored
			// {1,1,0,1} gives three orange patches, one blue patch and a count of 3.
			New_Challenge_manager.level_1_challenge_win = PlayerPrefsX.GetIntArray("level_1_challenge_win");

			for(int i=0;i<New_Challenge_manager.level_1_challenge_win.Length;i++)
			{
				if(New_Challenge_manager.level_1_challenge_win[i] == 1)
				{
					Challenge_1_patches[i].sprite = orange_patch;
					no_of_won_challenges_level_1++;

					// Logs the running win count and the AchievementsScript.isAmateur flag for
					// each level-1 win.
					print("no of challenge won level 1 : "+no_of_won_challenges_level_1);
					print("is amateur : "+AchievementsScript.isAmateur);
				}

				else
				{
					Challenge_1_patches[i].sprite = blue_patch;

				}


			}
		}
		
		if(PlayerPrefs.HasKey("level_2_challenge_win"))
		{
			New_Challenge_manager.level_2_challenge_win = PlayerPrefsX.GetIntArray("level_2_challenge_win");
			
			for(int i=0;i<New_Challenge_manager.level_2_challenge_win.Length;i++)
			{
				if(New_Challenge_manager.level_2_challenge_win[i] == 1)
				{
					Challenge_2_patches[i].sprite = orange_patch;
					no_of_won_challenges_level_2++;

				}
				
				else
				{
					Challenge_2_patches[i].sprite = blue_patch;
					
				}
				
				
			}
		}
		
		if(PlayerPrefs.HasKey("level_3_challenge_win"))
		{
			New_Challenge_manager.level_3_challenge_win = PlayerPrefsX.GetIntArray("level_3_challenge_win");
			
			for(int i=0;i<New_Challenge_manager.level_3_challenge_win.Length;i++)
			{
				if(New_Challenge_manager.level_3_challenge_win[i] == 1)
				{
					Challenge_3_patches[i].sprite = orange_patch;
					no_of_won_challenges_level_3++;

				}
				
				else
				{
					Challenge_3_patches[i].sprite = blue_patch;

				}
				
				
			}
		}
		
		if(PlayerPrefs.HasKey("level_4_challenge_win"))
		{
			New_Challenge_manager.level_4_challenge_win = PlayerPrefsX.GetIntArray("level_4_challenge_win");
			
			for(int i=0;i<New_Challenge_manager.level_4_challenge_win.Length;i++)
			{
				if(New_Challenge_manager.level_4_challenge_win[i] == 1)
				{
					Challenge_4_patches[i].sprite = orange_patch;
					no_of_won_challenges_level_4++;

				}
				
				else
				{
					Challenge_4_patches[i].sprite = blue_patch;

				}
				
				
			}
		}
		
		if(PlayerPrefs.HasKey("level_5_challenge_win"))
		{
			New_Challenge_manager.level_5_challenge_win = PlayerPrefsX.GetIntArray("level_5_challenge_win");
			
			for(int i=0;i<New_Challenge_manager.level_5_challenge_win.Length;i++)
			{
				if(New_Challenge_manager.level_5_challenge_win[i] == 1)
				{
					Challenge_5_patches[i].sprite = orange_patch;
					no_of_won_challenges_level_5++;
					
				}
				
				else
				{
					Challenge_5_patches[i].sprite = blue_patch;
					
				}
				
				
			}
		}

		// Seven or more wins in a level hide the next level's lock overlay, image, text and unlock
		// condition. Level 5's count is not checked here because no level follows it. Panels are
		// only hidden here, never shown again.
		if(no_of_won_challenges_level_1 >= 7)
		{
			locked_levels[0].SetActive(false);
			level_lock_image[0].SetActive(false);
			level_lock_text[0].SetActive(false);
			Unlock_conditions_text[0].SetActive(false);
		}

		if(no_of_won_challenges_level_2 >= 7)
		{
			locked_levels[1].SetActive(false);
			level_lock_image[1].SetActive(false);
			level_lock_text[1].SetActive(false);
			Unlock_conditions_text[1].SetActive(false);
		}

		if(no_of_won_challenges_level_3 >= 7)
		{
			locked_levels[2].SetActive(false);
			level_lock_image[2].SetActive(false);
			level_lock_text[2].SetActive(false);
			Unlock_conditions_text[2].SetActive(false);
		}

		if(no_of_won_challenges_level_4 >= 7)
		{
			locked_levels[3].SetActive(false);
			level_lock_image[3].SetActive(false);
			level_lock_text[3].SetActive(false);
			Unlock_conditions_text[3].SetActive(false);
		}

		// The achievement needs at least ten wins in every level and is logged only if not already
		// set. Counts of 10,10,10,10,9 give nothing, and a second call after success does nothing.
		if(no_of_won_challenges_level_1 >= 10 && no_of_won_challenges_level_2 >= 10 && no_of_won_challenges_level_3 >= 10 && no_of_won_challenges_level_4 >= 10 && no_of_won_challenges_level_5 >= 10 && (AchievementsScript.isChampionOfChallenges != true))
		{
			AchievementsScript.isChampionOfChallenges = true;
			EndScreenScript._inst.LogAchivements();

		}



	}

	public void Previous_btn()
	{


		// Stops at level 1; a press there does nothing.
		if(level_on_screen > 1)
		{
			level_on_screen--;
			StartCoroutine(Transition_effect(level_on_screen));

		}



	}
	
	
	public void Next_btn()
	{

		// Stops at level 5.
		if(level_on_screen < 5)
		{
			level_on_screen++;
			StartCoroutine(Transition_effect(level_on_screen));
		}

	
	}

	/// <summary>
	/// The parameter hides the field of the same name. Values outside 1 to 5 leave the heading
	/// unchanged, and the one-second wait has no step after it.
	/// </summary>
	public IEnumerator Transition_effect(int level_on_screen)
	{
		switch(level_on_screen)
		{
		case 1:
			level_text.text = "LEVEL 1" ;
			break;
		case 2:
			level_text.text = "LEVEL 2" ;
			break;
		case 3:
			level_text.text = "LEVEL 3" ;
			break;
		case 4:
			level_text.text = "LEVEL 4" ;
			break;
		case 5:
			level_text.text = "LEVEL 5" ;
			break;


		}


		yield return new WaitForSeconds(1f);
	}





	public void Open_description_screen()
	{
		StartCoroutine(OpenDescriptionScreen());
	}

	/// <summary>
	/// Shows the challenge panel at once; the end-of-frame wait only ends the coroutine.
	/// </summary>
	IEnumerator OpenDescriptionScreen(){

		Challenge_screen.SetActive(true);
		yield return new WaitForEndOfFrame();

	}

	public void Close_description_screen()
	{
		StartCoroutine(CloseDescriptionScreen());
	}

	IEnumerator CloseDescriptionScreen(){
		
		Challenge_screen.SetActive(false);
		yield return new WaitForEndOfFrame();
		
	}


	/// <summary>
	/// Returns to MenuScene by scene name.
	/// </summary>
	public void BackToMenuSeletion()
	{
		Application.LoadLevel("MenuScene");
	}


	/// <summary>
	/// Each unlock_level_N sets the locked message, logs an analytics event and shows the unlock
	/// popup. The seven-win rule in the text matches the check in _Start.
	/// </summary>
	public void unlock_level_2()
	{
		Unlock_message.text = "Complete 7 Challenges in Level 1 to Unlock Level 2";
		
		FlurryHelper.LogEvent("Locked Popup Challenge Level 2");
		
		StartCoroutine(open_unlock_level_routine());
	}

	public void unlock_level_3()
	{
		Unlock_message.text = "Complete 7 Challenges in Level 2 to Unlock Level 3";

		FlurryHelper.LogEvent ("Locked Popup Challenge Level 3");
		StartCoroutine(open_unlock_level_routine());
	}

	public void unlock_level_4()
	{
		Unlock_message.text = "Complete 7 Challenges in Level 3 to Unlock Level 4";

		FlurryHelper.LogEvent ("Locked Popup Challenge Level 4");
		StartCoroutine(open_unlock_level_routine());
	}
	public void unlock_level_5()
	{
		Unlock_message.text = "Complete 7 Challenges in Level 4 to Unlock Level 5";

		FlurryHelper.LogEvent ("Locked Popup Challenge Level 5");
		StartCoroutine(open_unlock_level_routine());
	}

	/// <summary>
	/// Hides the unlock popup; each of these small coroutines finishes after one end-of-frame wait.
	/// </summary>
	public void Close_level_unlock()
	{
		StartCoroutine(close_level_unlock_routine());
	}

	IEnumerator close_level_unlock_routine()
	{

		level_unlock_screen.SetActive(false);
		yield return new WaitForEndOfFrame ();
	}

	/// <summary>
	/// Activates the unlock popup, and Close_level_unlock hides it again.
	/// </summary>
	IEnumerator open_unlock_level_routine()
	{
		level_unlock_screen.SetActive(true);

		yield return new WaitForEndOfFrame ();
	}

	/// <summary>
	/// Logs "Level L - Challenge C - Match Start" for levels 1 to 5 and challenges 1 to 10 from the
	/// static numbers. Other values log nothing, but challenge mode is still switched on and the
	/// match screen loaded.
	/// </summary>
	public void StartChallenge()
	{
		switch(current_level_numb)
		{
		case 1:
		{
			switch(current_challenge_numb)
			{
			case 1 :
				FlurryHelper.LogEvent("Level 1 - Challenge 1 - Match Start");
				break;
			case 2 :
				FlurryHelper.LogEvent("Level 1 - Challenge 2 - Match Start");
				break;
			case 3 :
				FlurryHelper.LogEvent("Level 1 - Challenge 3 - Match Start");
				break;
			case 4 :
				FlurryHelper.LogEvent("Level 1 - Challenge 4 - Match Start");
				break;
			case 5 :
				FlurryHelper.LogEvent("Level 1 - Challenge 5 - Match Start");
				break;
			case 6 :
				FlurryHelper.LogEvent("Level 1 - Challenge 6 - Match Start");
				break;
			case 7 :
				FlurryHelper.LogEvent("Level 1 - Challenge 7 - Match Start");
				break;
			case 8 :
				FlurryHelper.LogEvent("Level 1 - Challenge 8 - Match Start");
				break;
			case 9 :
				FlurryHelper.LogEvent("Level 1 - Challenge 9 - Match Start");
				break;
			case 10 :
				FlurryHelper.LogEvent("Level 1 - Challenge 10 - Match Start");
				break;
				
				
			}
		}
			break;
			
		case 2:
		{
			switch(current_challenge_numb)
			{
			case 1 :
				FlurryHelper.LogEvent("Level 2 - Challenge 1 - Match Start");
				break;
			case 2 :
				FlurryHelper.LogEvent("Level 2 - Challenge 2 - Match Start");
				break;
			case 3 :
				FlurryHelper.LogEvent("Level 2 - Challenge 3 - Match Start");
				break;
			case 4 :
				FlurryHelper.LogEvent("Level 2 - Challenge 4 - Match Start");
				break;
			case 5 :
				FlurryHelper.LogEvent("Level 2 - Challenge 5 - Match Start");
				break;
			case 6 :
				FlurryHelper.LogEvent("Level 2 - Challenge 6 - Match Start");
				break;
			case 7 :
				FlurryHelper.LogEvent("Level 2 - Challenge 7 - Match Start");
				break;
			case 8 :
				FlurryHelper.LogEvent("Level 2 - Challenge 8 - Match Start");
				break;
			case 9 :
				FlurryHelper.LogEvent("Level 2 - Challenge 9 - Match Start");
				break;
			case 10 :
				FlurryHelper.LogEvent("Level 2 - Challenge 10 - Match Start");
				break;
				
				
			}
		}
			break;
			
		case 3:
		{
			switch(current_challenge_numb)
			{
			case 1 :
				FlurryHelper.LogEvent("Level 3 - Challenge 1 - Match Start");
				break;
			case 2 :
				FlurryHelper.LogEvent("Level 3 - Challenge 2 - Match Start");
				break;
			case 3 :
				FlurryHelper.LogEvent("Level 3 - Challenge 3 - Match Start");
				break;
			case 4 :
				FlurryHelper.LogEvent("Level 3 - Challenge 4 - Match Start");
				break;
			case 5 :
				FlurryHelper.LogEvent("Level 3 - Challenge 5 - Match Start");
				break;
			case 6 :
				FlurryHelper.LogEvent("Level 3 - Challenge 6 - Match Start");
				break;
			case 7 :
				FlurryHelper.LogEvent("Level 3 - Challenge 7 - Match Start");
				break;
			case 8 :
				FlurryHelper.LogEvent("Level 3 - Challenge 8 - Match Start");
				break;
			case 9 :
				FlurryHelper.LogEvent("Level 3 - Challenge 9 - Match Start");
				break;
			case 10 :
				FlurryHelper.LogEvent("Level 3 - Challenge 10 - Match Start");
				break;
				
				
			}
		}
			break;
			
		case 4:
		{
			switch(current_challenge_numb)
			{
			case 1 :
				FlurryHelper.LogEvent("Level 4 - Challenge 1 - Match Start");
				break;
			case 2 :
				FlurryHelper.LogEvent("Level 4 - Challenge 2 - Match Start");
				break;
			case 3 :
				FlurryHelper.LogEvent("Level 4 - Challenge 3 - Match Start");
				break;
			case 4 :
				FlurryHelper.LogEvent("Level 4 - Challenge 4 - Match Start");
				break;
			case 5 :
				FlurryHelper.LogEvent("Level 4 - Challenge 5 - Match Start");
				break;
			case 6 :
				FlurryHelper.LogEvent("Level 4 - Challenge 6 - Match Start");
				break;
			case 7 :
				FlurryHelper.LogEvent("Level 4 - Challenge 7 - Match Start");
				break;
			case 8 :
				FlurryHelper.LogEvent("Level 4 - Challenge 8 - Match Start");
				break;
			case 9 :
				FlurryHelper.LogEvent("Level 4 - Challenge 9 - Match Start");
				break;
			case 10 :
				FlurryHelper.LogEvent("Level 4 - Challenge 10 - Match Start");
				break;
				
				
			}
		}
			break;
			
		case 5:
		{
			switch(current_challenge_numb)
			{
			case 1 :
				FlurryHelper.LogEvent("Level 5 - Challenge 1 - Match Start");
				break;
			case 2 :
				FlurryHelper.LogEvent("Level 5 - Challenge 2 - Match Start");
				break;
			case 3 :
				FlurryHelper.LogEvent("Level 5 - Challenge 3 - Match Start");
				break;
			case 4 :
				FlurryHelper.LogEvent("Level 5 - Challenge 4 - Match Start");
				break;
			case 5 :
				FlurryHelper.LogEvent("Level 5 - Challenge 5 - Match Start");
				break;
			case 6 :
				FlurryHelper.LogEvent("Level 5 - Challenge 6 - Match Start");
				break;
			case 7 :
				FlurryHelper.LogEvent("Level 5 - Challenge 7 - Match Start");
				break;
			case 8 :
				FlurryHelper.LogEvent("Level 5 - Challenge 8 - Match Start");
				break;
			case 9 :
				FlurryHelper.LogEvent("Level 5 - Challenge 9 - Match Start");
				break;
			case 10 :
				FlurryHelper.LogEvent("Level 5 - Challenge 10 - Match Start");
				break;
				
				
			}
		}
			break;
		}	
		// Set before LoadMatchScreen is called, so the flag is already true during that call.
		GameConstants.isChallengeMode = true; 		
		MenuVisibilityScript._inst.LoadMatchScreen ();
	}

}

/*
 * Level 5 challenge selection: ten handlers, one per challenge, hand their challenge to
 * TransitionEffect and open the description screen. A handler sets the zero-based Challenge_Number
 * on TransitionEffect._inst and the static current_level_numb 5 and one-based
 * current_challenge_numb. It then writes the "CHALLENGE n" heading, "LEVEL 5" and the description
 * read from the "level_5_description" string array through PlayerPrefsX. Open_description_screen
 * closes every handler. Nothing is kept in this class between calls, so the last handler called
 * decides what TransitionEffect holds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Challange_level_5 : MonoBehaviour {
	/// <summary>
	/// Null until the first Challange_level_5 wakes.
	/// </summary>
	public static Challange_level_5 _inst;

	/// <summary>
	/// Assigns only when _inst is still null, so the first awake instance stays registered.
	/// </summary>
	void Awake()
	{
		if(_inst == null)
		{
			_inst = this;
		}
	}
	
	/// <summary>
	/// Challenge 1 writes 0, 5 and 1 and reads description element 0.
	/// </summary>
	public void Challenge_1()
	{
		TransitionEffect._inst.Challenge_Number = 0;
		TransitionEffect.current_level_numb = 5;
		TransitionEffect.current_challenge_numb = 1;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 1";
		TransitionEffect._inst.level_text.text = "LEVEL 5";
		// The stored array must hold at least one entry, or reading index 0 throws
		// IndexOutOfRangeException.
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_5_description")[0].ToString();
		// Runs once both numbers and all three texts are in place.
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_2()
	{
		TransitionEffect._inst.Challenge_Number = 1;
		TransitionEffect.current_level_numb = 5;
		TransitionEffect.current_challenge_numb = 2;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 2";
		TransitionEffect._inst.level_text.text = "LEVEL 5";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_5_description")[1].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_3()
	{
		TransitionEffect._inst.Challenge_Number = 2;
		TransitionEffect.current_level_numb = 5;
		TransitionEffect.current_challenge_numb = 3;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 3";
		TransitionEffect._inst.level_text.text = "LEVEL 5";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_5_description")[2].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_4()
	{
		TransitionEffect._inst.Challenge_Number = 3;
		TransitionEffect.current_level_numb = 5;
		TransitionEffect.current_challenge_numb = 4;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 4";
		TransitionEffect._inst.level_text.text = "LEVEL 5";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_5_description")[3].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_5()
	{
		TransitionEffect._inst.Challenge_Number = 4;
		TransitionEffect.current_level_numb = 5;
		TransitionEffect.current_challenge_numb = 5;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 5";
		TransitionEffect._inst.level_text.text = "LEVEL 5";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_5_description")[4].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_6()
	{
		TransitionEffect._inst.Challenge_Number = 5;
		TransitionEffect.current_level_numb = 5;
		TransitionEffect.current_challenge_numb = 6;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 6";
		TransitionEffect._inst.level_text.text = "LEVEL 5";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_5_description")[5].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// For challenge 7: Challenge_Number 6, current_challenge_numb 7, element 6.
	/// </summary>
	public void Challenge_7()
	{
		TransitionEffect._inst.Challenge_Number = 6;
		TransitionEffect.current_level_numb = 5;
		TransitionEffect.current_challenge_numb = 7;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 7";
		TransitionEffect._inst.level_text.text = "LEVEL 5";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_5_description")[6].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_8()
	{
		TransitionEffect._inst.Challenge_Number = 7;
		TransitionEffect.current_level_numb = 5;
		TransitionEffect.current_challenge_numb = 8;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 8";
		TransitionEffect._inst.level_text.text = "LEVEL 5";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_5_description")[7].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_9()
	{
		TransitionEffect._inst.Challenge_Number = 8;
		TransitionEffect.current_level_numb = 5;
		TransitionEffect.current_challenge_numb = 9;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 9";
		TransitionEffect._inst.level_text.text = "LEVEL 5";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_5_description")[8].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Highest handler: Challenge_Number 9 and element 9.
	/// </summary>
	public void Challenge_10()
	{
		TransitionEffect._inst.Challenge_Number = 9;
		TransitionEffect.current_level_numb = 5;
		TransitionEffect.current_challenge_numb = 10;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 10";
		TransitionEffect._inst.level_text.text = "LEVEL 5";
		// Needs ten or more stored entries in "level_5_description" for index 9 to exist.
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_5_description")[9].ToString();
		// Final call, after challenge 10's numbers and texts are written.
		TransitionEffect._inst.Open_description_screen ();
	}
	
}

/*
 * Level 2 challenge selection, built like the level 1 class but writing level 2 and reading the
 * "level_2_description" array. Each of the ten handlers sets the zero-based
 * TransitionEffect._inst.Challenge_Number and the static current_level_numb and
 * current_challenge_numb. It then writes the "CHALLENGE n" heading, the "LEVEL 2" label and the
 * stored description into TransitionEffect's text fields, and ends with Open_description_screen.
 * Handlers share no state in this class. Everything they touch lives on TransitionEffect, so each
 * call overwrites whatever the previous selection left there.
 */
using UnityEngine;
using UnityEngine.UI;

public class Challange_level_2 : MonoBehaviour {
	/// <summary>
	/// Points at the first instance to wake; later copies do not replace it.
	/// </summary>
	public static Challange_level_2 _inst;
	/// <summary>
	/// The null check keeps the first assignment, so a second Challange_level_2 in the scene does
	/// not take over _inst.
	/// </summary>
	void Awake()
	{
		if(_inst == null)
		{
			_inst = this;
		}
	}
	
	/// <summary>
	/// Challenge_Number and the array index are zero-based while current_challenge_numb is
	/// one-based, so here they are 0, 0 and 1.
	/// </summary>
	public void Challenge_1()
	{
		TransitionEffect._inst.Challenge_Number = 0;
		TransitionEffect.current_level_numb = 2;
		TransitionEffect.current_challenge_numb = 1;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 1";
		TransitionEffect._inst.level_text.text = "LEVEL 2";
		// The key carries the level number, which keeps each level's ten descriptions in a
		// separate stored array.
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_2_description")[0].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_2()
	{
		TransitionEffect._inst.Challenge_Number = 1;
		TransitionEffect.current_level_numb = 2;
		TransitionEffect.current_challenge_numb = 2;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 2";
		TransitionEffect._inst.level_text.text = "LEVEL 2";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_2_description")[1].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_3()
	{
		TransitionEffect._inst.Challenge_Number = 2;
		TransitionEffect.current_level_numb = 2;
		TransitionEffect.current_challenge_numb = 3;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 3";
		TransitionEffect._inst.level_text.text = "LEVEL 2";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_2_description")[2].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_4()
	{
		TransitionEffect._inst.Challenge_Number = 3;
		TransitionEffect.current_level_numb = 2;
		TransitionEffect.current_challenge_numb = 4;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 4";
		TransitionEffect._inst.level_text.text = "LEVEL 2";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_2_description")[3].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Traced for challenge 5: Challenge_Number 4, current_challenge_numb 5, heading "CHALLENGE 5",
	/// description element 4.
	/// </summary>
	public void Challenge_5()
	{
		TransitionEffect._inst.Challenge_Number = 4;
		TransitionEffect.current_level_numb = 2;
		TransitionEffect.current_challenge_numb = 5;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 5";
		TransitionEffect._inst.level_text.text = "LEVEL 2";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_2_description")[4].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_6()
	{
		TransitionEffect._inst.Challenge_Number = 5;
		TransitionEffect.current_level_numb = 2;
		TransitionEffect.current_challenge_numb = 6;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 6";
		TransitionEffect._inst.level_text.text = "LEVEL 2";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_2_description")[5].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_7()
	{
		TransitionEffect._inst.Challenge_Number = 6;
		TransitionEffect.current_level_numb = 2;
		TransitionEffect.current_challenge_numb = 7;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 7";
		TransitionEffect._inst.level_text.text = "LEVEL 2";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_2_description")[6].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_8()
	{
		TransitionEffect._inst.Challenge_Number = 7;
		TransitionEffect.current_level_numb = 2;
		TransitionEffect.current_challenge_numb = 8;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 8";
		TransitionEffect._inst.level_text.text = "LEVEL 2";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_2_description")[7].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_9()
	{
		TransitionEffect._inst.Challenge_Number = 8;
		TransitionEffect.current_level_numb = 2;
		TransitionEffect.current_challenge_numb = 9;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 9";
		TransitionEffect._inst.level_text.text = "LEVEL 2";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_2_description")[8].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Reads element 9, the tenth entry, so a stored array shorter than ten throws
	/// IndexOutOfRangeException here.
	/// </summary>
	public void Challenge_10()
	{
		TransitionEffect._inst.Challenge_Number = 9;
		TransitionEffect.current_level_numb = 2;
		TransitionEffect.current_challenge_numb = 10;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 10";
		TransitionEffect._inst.level_text.text = "LEVEL 2";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_2_description")[9].ToString();
		// Called only once both numbers and all three texts for challenge 10 are written.
		TransitionEffect._inst.Open_description_screen ();
	}
	
} // Challange_level_2

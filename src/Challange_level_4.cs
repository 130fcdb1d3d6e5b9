/*
 * Level 4 challenge selection: every handler copies one challenge's identity and text into
 * TransitionEffect and opens its description screen. The challenge's position is written as the
 * zero-based Challenge_Number on TransitionEffect._inst and as the one-based static
 * current_challenge_numb, alongside current_level_numb 4. The description is element
 * Challenge_Number of the string array stored under "level_4_description" through PlayerPrefsX.
 * The numbers and texts are set first and Open_description_screen is called last. A missing
 * TransitionEffect instance or a stored array shorter than the index throws an exception.
 */
using UnityEngine;
using UnityEngine.UI;

public class Challange_level_4 : MonoBehaviour {
	/// <summary>
	/// First instance to wake claims this; later copies do not overwrite it.
	/// </summary>
	public static Challange_level_4 _inst;

	void Awake()
	{
		// Keeps the first assignment only, so duplicates in the scene do not change which object
		// _inst names.
		if( _inst == null ) {
			_inst = this;
		} // if
	}

	/// <summary>
	/// Challenge 1 of level 4: Challenge_Number 0, current_level_numb 4, current_challenge_numb 1,
	/// element 0.
	/// </summary>
	public void Challenge_1()
	{
		TransitionEffect._inst.Challenge_Number = 0;
		TransitionEffect.current_level_numb = 4;
		TransitionEffect.current_challenge_numb = 1;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 1";
		TransitionEffect._inst.level_text.text = "LEVEL 4";
		// Index 0 means the stored array must have at least one entry.
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_4_description")[0].ToString();
		// Comes after every field is written for this challenge.
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_2()
	{
		TransitionEffect._inst.Challenge_Number = 1;
		TransitionEffect.current_level_numb = 4;
		TransitionEffect.current_challenge_numb = 2;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 2";
		TransitionEffect._inst.level_text.text = "LEVEL 4";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_4_description")[1].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_3()
	{
		TransitionEffect._inst.Challenge_Number = 2;
		TransitionEffect.current_level_numb = 4;
		TransitionEffect.current_challenge_numb = 3;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 3";
		TransitionEffect._inst.level_text.text = "LEVEL 4";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_4_description")[2].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_4()
	{
		TransitionEffect._inst.Challenge_Number = 3;
		TransitionEffect.current_level_numb = 4;
		TransitionEffect.current_challenge_numb = 4;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 4";
		TransitionEffect._inst.level_text.text = "LEVEL 4";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_4_description")[3].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Middle case: challenge 5 writes Challenge_Number 4, current_challenge_numb 5 and reads
	/// element 4.
	/// </summary>
	public void Challenge_5()
	{
		TransitionEffect._inst.Challenge_Number = 4;
		TransitionEffect.current_level_numb = 4;
		TransitionEffect.current_challenge_numb = 5;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 5";
		TransitionEffect._inst.level_text.text = "LEVEL 4";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_4_description")[4].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_6()
	{
		TransitionEffect._inst.Challenge_Number = 5;
		TransitionEffect.current_level_numb = 4;
		TransitionEffect.current_challenge_numb = 6;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 6";
		TransitionEffect._inst.level_text.text = "LEVEL 4";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_4_description")[5].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_7()
	{
		TransitionEffect._inst.Challenge_Number = 6;
		TransitionEffect.current_level_numb = 4;
		TransitionEffect.current_challenge_numb = 7;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 7";
		TransitionEffect._inst.level_text.text = "LEVEL 4";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_4_description")[6].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_8()
	{
		TransitionEffect._inst.Challenge_Number = 7;
		TransitionEffect.current_level_numb = 4;
		TransitionEffect.current_challenge_numb = 8;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 8";
		TransitionEffect._inst.level_text.text = "LEVEL 4";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_4_description")[7].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_9()
	{
		TransitionEffect._inst.Challenge_Number = 8;
		TransitionEffect.current_level_numb = 4;
		TransitionEffect.current_challenge_numb = 9;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 9";
		TransitionEffect._inst.level_text.text = "LEVEL 4";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_4_description")[8].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Challenge 10 reads element 9, the last of ten; an array with nine or fewer entries throws
	/// IndexOutOfRangeException here.
	/// </summary>
	public void Challenge_10()
	{
		TransitionEffect._inst.Challenge_Number = 9;
		TransitionEffect.current_level_numb = 4;
		// One-based 10, while Challenge_Number just above holds the zero-based 9.
		TransitionEffect.current_challenge_numb = 10;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 10";
		TransitionEffect._inst.level_text.text = "LEVEL 4";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_4_description")[9].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}
	
} // Challange_level_4

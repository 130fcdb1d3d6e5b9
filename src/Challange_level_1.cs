/*
 * Level 1 challenge selection: each of the ten public handlers loads one challenge into the shared
 * TransitionEffect description screen. A handler writes three numbers into TransitionEffect: the
 * zero-based Challenge_Number on its instance, and the static current_level_numb and
 * current_challenge_numb. It then fills the heading, level and description texts and calls
 * Open_description_screen last. Descriptions come from the string array stored through
 * PlayerPrefsX under "level_1_description", indexed by the zero-based challenge number.
 * TransitionEffect._inst must be set before any handler runs, or the first access throws a
 * NullReferenceException.
 */
using UnityEngine;
using UnityEngine.UI;

public class Challange_level_1 : MonoBehaviour {
	/// <summary>
	/// Points at the first Challange_level_1 whose Awake ran, and stays null until then.
	/// </summary>
	public static Challange_level_1 _inst;

	/// <summary>
	/// A later instance leaves _inst unchanged, so the first copy to wake keeps the slot.
	/// </summary>
	void Awake()
	{
		if(_inst == null)
		{
			_inst = this;
		}
	}
	
	/// <summary>
	/// Challenge 1 maps to index 0: Challenge_Number is 0 and array element 0 is read, while
	/// current_challenge_numb holds the one-based 1 that the heading shows.
	/// </summary>
	public void Challenge_1()
	{
		TransitionEffect._inst.Challenge_Number = 0;
		TransitionEffect.current_level_numb = 1;
		TransitionEffect.current_challenge_numb = 1;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 1";
		TransitionEffect._inst.level_text.text = "LEVEL 1";
		// Needs at least one stored entry, because an empty array throws IndexOutOfRangeException
		// at index 0.
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_1_description")[0].ToString();
		// Comes last, after every number and text for this challenge is in place.
		TransitionEffect._inst.Open_description_screen ();

	}

	public void Challenge_2()
	{
		TransitionEffect._inst.Challenge_Number = 1;
		TransitionEffect.current_level_numb = 1;
		TransitionEffect.current_challenge_numb = 2;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 2";
		TransitionEffect._inst.level_text.text = "LEVEL 1";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_1_description")[1].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_3()
	{
		TransitionEffect._inst.Challenge_Number = 2;
		TransitionEffect.current_level_numb = 1;
		TransitionEffect.current_challenge_numb = 3;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 3";
		TransitionEffect._inst.level_text.text = "LEVEL 1";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_1_description")[2].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_4()
	{
		TransitionEffect._inst.Challenge_Number = 3;
		TransitionEffect.current_level_numb = 1;
		TransitionEffect.current_challenge_numb = 4;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 4";
		TransitionEffect._inst.level_text.text = "LEVEL 1";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_1_description")[3].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_5()
	{
		TransitionEffect._inst.Challenge_Number = 4;
		TransitionEffect.current_level_numb = 1;
		TransitionEffect.current_challenge_numb = 5;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 5";
		TransitionEffect._inst.level_text.text = "LEVEL 1";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_1_description")[4].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_6()
	{
		TransitionEffect._inst.Challenge_Number = 5;
		TransitionEffect.current_level_numb = 1;
		TransitionEffect.current_challenge_numb = 6;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 6";
		TransitionEffect._inst.level_text.text = "LEVEL 1";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_1_description")[5].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Same steps as Challenge_1, shifted by six: Challenge_Number 6, current_challenge_numb 7,
	/// heading "CHALLENGE 7", array element 6.
	/// </summary>
	public void Challenge_7()
	{
		TransitionEffect._inst.Challenge_Number = 6;
		TransitionEffect.current_level_numb = 1;
		TransitionEffect.current_challenge_numb = 7;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 7";
		TransitionEffect._inst.level_text.text = "LEVEL 1";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_1_description")[6].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_8()
	{
		TransitionEffect._inst.Challenge_Number = 7;
		TransitionEffect.current_level_numb = 1;
		TransitionEffect.current_challenge_numb = 8;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 8";
		TransitionEffect._inst.level_text.text = "LEVEL 1";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_1_description")[7].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_9()
	{
		TransitionEffect._inst.Challenge_Number = 8;
		TransitionEffect.current_level_numb = 1;
		TransitionEffect.current_challenge_numb = 9;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 9";
		TransitionEffect._inst.level_text.text = "LEVEL 1";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_1_description")[8].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// The last handler reads element 9, so the "level_1_description" array needs at least ten
	/// entries for every handler here to work.
	/// </summary>
	public void Challenge_10()
	{
		TransitionEffect._inst.Challenge_Number = 9;
		// Level stays 1 in every handler of this class; only the challenge values change.
		TransitionEffect.current_level_numb = 1;
		TransitionEffect.current_challenge_numb = 10;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 10";
		TransitionEffect._inst.level_text.text = "LEVEL 1";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_1_description")[9].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

} // Challange_level_1

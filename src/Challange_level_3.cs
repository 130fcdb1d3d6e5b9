/*
 * Level 3 challenge selection: ten public handlers, one per challenge, prepare and open the
 * description screen held by TransitionEffect. Each handler stores the challenge position twice,
 * as the zero-based Challenge_Number and as the one-based static current_challenge_numb, and sets
 * current_level_numb to 3. It then fills the heading, the level label and the description taken
 * from the "level_3_description" string array via PlayerPrefsX. Open_description_screen is always
 * the final call. The handlers depend on TransitionEffect._inst already existing and on the stored
 * array holding ten entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class Challange_level_3 : MonoBehaviour {
	/// <summary>
	/// Null until the first Challange_level_3 runs Awake.
	/// </summary>
	public static Challange_level_3 _inst;
	/// <summary>
	/// Only the first instance assigns itself; any later one finds _inst set and leaves it.
	/// </summary>
	void Awake()
	{
		if(_inst == null)
		{
			_inst = this;
		}
	}
	
	/// <summary>
	/// For challenge 1 the three numbers are 0, 3 and 1, and description element 0 is read.
	/// </summary>
	public void Challenge_1()
	{
		TransitionEffect._inst.Challenge_Number = 0;
		TransitionEffect.current_level_numb = 3;
		TransitionEffect.current_challenge_numb = 1;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 1";
		TransitionEffect._inst.level_text.text = "LEVEL 3";
		// Element 0 needs a non-empty stored array; otherwise IndexOutOfRangeException is thrown
		// before the screen opens.
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_3_description")[0].ToString();
		// Runs after the texts above, so it follows the values this handler wrote.
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_2()
	{
		TransitionEffect._inst.Challenge_Number = 1;
		TransitionEffect.current_level_numb = 3;
		TransitionEffect.current_challenge_numb = 2;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 2";
		TransitionEffect._inst.level_text.text = "LEVEL 3";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_3_description")[1].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_3()
	{
		TransitionEffect._inst.Challenge_Number = 2;
		TransitionEffect.current_level_numb = 3;
		TransitionEffect.current_challenge_numb = 3;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 3";
		TransitionEffect._inst.level_text.text = "LEVEL 3";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_3_description")[2].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_4()
	{
		TransitionEffect._inst.Challenge_Number = 3;
		TransitionEffect.current_level_numb = 3;
		TransitionEffect.current_challenge_numb = 4;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 4";
		TransitionEffect._inst.level_text.text = "LEVEL 3";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_3_description")[3].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_5()
	{
		TransitionEffect._inst.Challenge_Number = 4;
		TransitionEffect.current_level_numb = 3;
		TransitionEffect.current_challenge_numb = 5;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 5";
		TransitionEffect._inst.level_text.text = "LEVEL 3";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_3_description")[4].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_6()
	{
		TransitionEffect._inst.Challenge_Number = 5;
		TransitionEffect.current_level_numb = 3;
		TransitionEffect.current_challenge_numb = 6;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 6";
		TransitionEffect._inst.level_text.text = "LEVEL 3";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_3_description")[5].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Challenge 7 uses Challenge_Number 6 and element 6, one below the visible number 7 in the
	/// heading.
	/// </summary>
	public void Challenge_7()
	{
		TransitionEffect._inst.Challenge_Number = 6;
		TransitionEffect.current_level_numb = 3;
		TransitionEffect.current_challenge_numb = 7;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 7";
		TransitionEffect._inst.level_text.text = "LEVEL 3";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_3_description")[6].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_8()
	{
		TransitionEffect._inst.Challenge_Number = 7;
		TransitionEffect.current_level_numb = 3;
		TransitionEffect.current_challenge_numb = 8;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 8";
		TransitionEffect._inst.level_text.text = "LEVEL 3";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_3_description")[7].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_9()
	{
		TransitionEffect._inst.Challenge_Number = 8;
		TransitionEffect.current_level_numb = 3;
		TransitionEffect.current_challenge_numb = 9;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 9";
		TransitionEffect._inst.level_text.text = "LEVEL 3";
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_3_description")[8].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Challenge_Number 9 and element 9 are the highest index any handler here uses.
	/// </summary>
	public void Challenge_10()
	{
		TransitionEffect._inst.Challenge_Number = 9;
		TransitionEffect.current_level_numb = 3;
		TransitionEffect.current_challenge_numb = 10;
		TransitionEffect._inst.Challenge_screen_number_heading_text.text = "CHALLENGE 10";
		TransitionEffect._inst.level_text.text = "LEVEL 3";
		// Needs a "level_3_description" array of at least ten entries.
		TransitionEffect._inst.Challenge_screen_description.text = PlayerPrefsX.GetStringArray("level_3_description")[9].ToString();
		// Last step of the last handler, after challenge 10's values are set.
		TransitionEffect._inst.Open_description_screen ();
	}
	
} // Challange_level_3

/*
 * Plain data holder for one player: name, batting style, player type and skill index. Each is a
 * get/set property over a private field, with no checks.
 */
using UnityEngine;

public class PlayerProfile {
	
	private string playerName;
	private string battingStyle;
	private string playerType;
	private int skillIndex;
	
	public string PlayerName
	{
		get
		{return playerName;}
		set
		{playerName= value;}
	}
	
	public string BattingStyle
	{
		get
		{return battingStyle;}
		set
		{battingStyle= value;}
	}
	
	public string PlayerType
	{
		get
		{return playerType;}
		set
		{playerType= value;}
	}
	
	public int SkillIndex
	{
		get
		{return skillIndex;}
		set
		{skillIndex= value;}
	}
	
	

}

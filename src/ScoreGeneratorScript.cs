/*
 * Picks the opponent's target score for tournament matches. GenerateScore fills lowerLimit and
 * upperLimit from the current tournament and round, draws a random target, and stores it in static
 * opponentScore and originalScore. activeCheats then cuts opponentScore for the bookie and
 * bowling-coach options. Both methods leave opponentScore at 30 or more.
 */
using UnityEngine;

public class ScoreGeneratorScript : MonoBehaviour {
	
	public int upperLimit;
	public int lowerLimit;
	public int finalScore;
	public static int opponentScore; 
	/// <summary>
	/// Target before the coach's cut. It is set by GenerateScore and by the coach-only branch of
	/// activeCheats.
	/// </summary>
	static int originalScore;
	public string[] tourney = new string[] {"Tournament1","Tournament2","Tournament3"} ;
	public static int matchNumber;
	/// <summary>
	/// Round base limits taken from the stored Tournament_upperlimit and Tournament_lowerlimit
	/// arrays. They keep their last values between calls.
	/// </summary>
	public int Dynamic_upper_limit;
	public int Dynamic_lower_limit;
	public static ScoreGeneratorScript _inst=null;
	
		void Awake()
		{
			if(_inst==null)
			{
			_inst=this;
			}
		}
	void  Start()
	{}
	public int GenerateScore()
	{
		decideLimits();
		// Random.Range with ints excludes the upper bound: limits 60 and 70 yield 60 to 69.
		int generatedScore=  Random.Range(lowerLimit,upperLimit);
		// After a loss the random draw is discarded. The stored target drops 7 runs per loss, so
		// 120 with 2 losses gives 106.
		if(GameConstants.loseCount!=0){
			generatedScore=GameConstants.storedOpponentScore-GameConstants.loseCount*7;
		}
		// Floor of 30: a stored 45 with 3 losses gives 24, which is raised to 30.
		if(generatedScore<30){
		generatedScore=30;
		}
		opponentScore = generatedScore;
		originalScore = generatedScore;
		
		return generatedScore;
	}
	
	/// <summary>
	/// The bookie cut applies at most once per BookieCount: 30% rounded up, so 100 becomes 70. With
	/// the coach on, the cut is taken from originalScore, the generated target before the coach's
	/// reduction, so it replaces that reduction.
	/// </summary>
	public static void activeCheats()
	{	
		if(GameConstants.BookieCount<1 &&  GameConstants.isBookieOn ==true)
		{
			GameConstants.BookieCount++;
			int cut;
			if(!GameConstants.isBowlingCoachOn)
			{
				cut = Mathf.CeilToInt(0.3f*opponentScore);
				opponentScore = opponentScore - cut;
			}	
			else
			{
				cut = Mathf.CeilToInt(0.3f*originalScore);
				originalScore = originalScore - cut;
				opponentScore = originalScore;	
			}
		
		}	
		
		// The 20% coach cut runs only without the bookie, and it first saves the uncut target in
		// originalScore; 100 becomes 80. Unlike the bookie cut it has no counter, so each call
		// applies it again to the current opponentScore.
		if(GameConstants.isBowlingCoachOn ==true && GameConstants.isBookieOn == false)
		{
			int cut = Mathf.CeilToInt(0.2f*opponentScore);
			originalScore = opponentScore ;
			opponentScore = opponentScore - cut;
		}
		// Applies the floor of 30 after either cut.
		if(opponentScore < 30)
			{opponentScore = 30;
			}
		
		
	}
	
	/// <summary>
	/// Chooses limits by "Tournament in Progress" and currentRound. If nothing matches, the
	/// previous limits stay. Stored array indexes run 0 to 8: Tournament1 uses 0 and 1, Tournament2
	/// uses 2 to 4, and Tournament3 uses 5 to 8. Each stored array therefore needs at least 9
	/// entries.
	/// </summary>
	void decideLimits()
	{	
		if(PlayerPrefs.GetString("Tournament in Progress" ) == "Tournament1")
		{ if(  GameConstants.currentRound == 1)
			{
				Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[0];
				Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[0];
				// Rounds before the final shift the base range up 5 runs per match played: a base
				// of 50 to 60 after 2 matches gives 60 to 70.
				upperLimit = ((GameConstants.matchesPlayed)* 5) + Dynamic_upper_limit;
				lowerLimit = ((GameConstants.matchesPlayed)* 5) + Dynamic_lower_limit;
			}
				
			// The final check runs after the round check, so isFinal replaces the round-1 limits
			// with fixed ones that matchesPlayed does not shift.
			if(GameConstants.isFinal == true || GameConstants.currentRound == 2)
			{
				
				Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[1];
				Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[1];
				upperLimit = Dynamic_upper_limit;
				lowerLimit = Dynamic_lower_limit;
			}
		}
			if(PlayerPrefs.GetString("Tournament in Progress" ) == "Tournament2")
			{
				
				if(  GameConstants.currentRound == 1)
				{
					Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[2];
					Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[2];
					upperLimit = ((GameConstants.matchesPlayed)* 5) + Dynamic_upper_limit;
					lowerLimit = ((GameConstants.matchesPlayed)* 5) + Dynamic_lower_limit;
				}	
				
				if(  GameConstants.currentRound == 2)
				{
					Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[3];
					Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[3];
					upperLimit = ((GameConstants.matchesPlayed)* 5) + Dynamic_upper_limit;
					lowerLimit = ((GameConstants.matchesPlayed)* 5) + Dynamic_lower_limit;
				}					
						
				if(GameConstants.isFinal == true || GameConstants.currentRound == 3)
				{
					
					Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[4];
					Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[4];
					upperLimit = Dynamic_upper_limit;
					lowerLimit = Dynamic_lower_limit;
				}
		}
		
		if(PlayerPrefs.GetString("Tournament in Progress" ) == "Tournament3")
				{		 
						if(  GameConstants.currentRound == 1)
						{
							Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[5];
							Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[5];
							// Tournament3 shifts the range by 10 runs per match instead of 5.
							upperLimit = ((GameConstants.matchesPlayed)* 10) + Dynamic_upper_limit;
							lowerLimit = ((GameConstants.matchesPlayed)* 10) + Dynamic_lower_limit;
						}	
						
						if(  GameConstants.currentRound == 2)
						{
							Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[6];
							Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[6];
							upperLimit = ((GameConstants.matchesPlayed) * 10) + Dynamic_upper_limit;
							lowerLimit = ((GameConstants.matchesPlayed) * 10) + Dynamic_lower_limit;
						}
						
						if(  GameConstants.currentRound == 3)
						{
							Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[7];
							Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[7];
							upperLimit = ((GameConstants.matchesPlayed)* 10) + Dynamic_upper_limit;
							lowerLimit = ((GameConstants.matchesPlayed)* 10) + Dynamic_lower_limit;
						}	
						
						if(GameConstants.isFinal == true || GameConstants.currentRound == 4)
						{

							Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[8];
							Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[8];
							upperLimit = Dynamic_upper_limit;
							lowerLimit = Dynamic_lower_limit;
						}
		}
		
		// Tournament4 uses base values written in code rather than stored arrays: round 1 after 1
		// match gives 55 to 65.
		if(PlayerPrefs.GetString("Tournament in Progress" ) == "Tournament4")
		{
			if(  GameConstants.currentRound == 1)
			{
				upperLimit = ((GameConstants.matchesPlayed) * 10) +  55;
				lowerLimit = ((GameConstants.matchesPlayed) * 10) +  45;	
			}
			
			if(  GameConstants.currentRound == 2)
			{
				upperLimit = ((GameConstants.matchesPlayed) * 10) +  75;
				lowerLimit = ((GameConstants.matchesPlayed) * 10) +  65;
			}
			
			if(  GameConstants.currentRound == 3)
			{
				upperLimit = ((GameConstants.matchesPlayed) * 10) +  175;
				lowerLimit = ((GameConstants.matchesPlayed) * 10) +  165;
			}	
			
			if(GameConstants.isFinal == true || GameConstants.currentRound == 4)
			{
				// The Tournament4 final is fixed at 175 to 185, so the draw falls between 175 and
				// 184.
				upperLimit = 185;
				lowerLimit = 175;
			}			
		}		
	}
}

/*
 * Keeps the first instance to wake as a shared static reference and holds static score, overs,
 * wickets and the current premier match index. On Start it writes the seven knockout challenge
 * descriptions into Match_conditions.
 */
using UnityEngine;

public class Knockout_challenges : MonoBehaviour {


	public static Knockout_challenges _inst ;

	/// <summary>
	/// Must already hold at least seven slots, set in the Inspector, before Start runs, or the
	/// assignments below throw an index error.
	/// </summary>
	public string[] Match_conditions ;

	public static int Score = 0;
	public static int overs = 0;
	public static int wickets = 0;

	public static int _Current_PremierMatch = 0;

	void Awake()
	{
		if(_inst == null)
		{
			_inst = this;
		}
	}
	// Use this for initialization
	void Start () {
		Match_conditions[0] = "Opponents have made a record of hitting 3 sixes in 3 overs. Break this record to defeat them";
		Match_conditions[1] = "This team masters in throwing Yorker deliveries, defend your wickets while chasing 50 target with 5 wickets remaining";
		Match_conditions[2] = "Your team has last 3 wickets, score 25 runs before getting bowled out in 3 overs";
		Match_conditions[3] = "Keep the Run Rate of your innings above 9 for the next 5 overs to win";
		Match_conditions[4] = "Opponents have best spin attack, make 35 runs in 5 overs with 8 wickets left against spin bowling";
		Match_conditions[5] = "Not an easy target, your team has to put all their effort to reach 50 runs in 30 balls with 3 wickets remaining";
		Match_conditions[6] = "Your team needs to hit 7 boundaries on Yorker delivery in 5 overs with 3 wickets remaining";
	}

}

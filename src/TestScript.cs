/*
 * Test hooks that choose a shot number and pulse it into the batting Animator. The left shot is
 * random; the right shot is picked from the fast bowler's ball spot and timing.
 */
using UnityEngine;
using System.Collections;

public class TestScript : MonoBehaviour {
	public Animator shotAnim;
	 int ShotNumber ;
	 public GameObject[] bowlerBall;
	 public BowlerScript bowler;

	void Start () {
	}

	public void hitShotLeft(){
		// The int overload excludes the maximum, so this gives 9 to 15.
		ShotNumber = Random.Range (9, 16);
		GameConstants.shotNumber=ShotNumber;
		StartCoroutine(PlayShotAnimation(ShotNumber));
	}

	public void hitShotRight(){
		PlayShot ();
		GameConstants.shotNumber=ShotNumber;
		StartCoroutine(PlayShotAnimation(ShotNumber));
		
	}
	/// <summary>
	/// Only a fast ball at spot 1 sets a shot (timing ≤ 2 gives 5, else 6). Other cases keep the
	/// previous ShotNumber, which starts at 0.
	/// </summary>
	void PlayShot()
	{
		if (bowler.bowlerType == "Fast") {
			
				int nextBallSpot = BowlerScript.GetBallNumber ();
				switch (nextBallSpot) {
				case 1:

					if (BowlTiming.GetBallTiming () <= 2)
						ShotNumber = 5;
					else
						ShotNumber = 6;
            
					break;
      
				}
		}
	}
	IEnumerator PlayShotAnimation(int shotNumber)
	{if(GameConstants.shotTimings=="miss")
		{
			GameConstants.isShotHit = true;
		}
		 yield return new WaitForSeconds(0.1f);
		  shotAnim.SetInteger("ShotNumber",shotNumber);
		 // A zero wait still yields, so the animator sees the shot number for a moment before it
		 // is reset to 0.
		 yield return new WaitForSeconds(0f);
		 shotAnim.SetInteger("ShotNumber",0);
	}
}

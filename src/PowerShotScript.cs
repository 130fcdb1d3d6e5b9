/*
 * Displays the power-shot count. The number label is rewritten from StoreHelper every frame. This
 * object's own Text takes a queued value, which any caller of the static CallUpdate sets and the
 * next Update applies.
 */
using UnityEngine;

public class PowerShotScript : MonoBehaviour {

	public UnityEngine.UI.Text number = null;

	public static bool 	callEnable = false;
	private static int 	queuedCount=0;
	
		void OnEnable () 
		{ 
			CallUpdate(StoreHelper.totalPowerShots);
			PowerShotUpdate(StoreHelper.totalPowerShots);
		}

		

		public static void CallUpdate(int value)
		{
			callEnable = true;
			queuedCount = value;
		}	
		
		void PowerShotUpdate(int value)
		{
			GetComponent<UnityEngine.UI.Text>().text = value.ToString ();
		}
		
		void  Update ()
		{
			number.text = StoreHelper.totalPowerShots.ToString();

			if(callEnable ==  true)
			{
				PowerShotUpdate(queuedCount);
				callEnable = false;
			}
			
		}	
}

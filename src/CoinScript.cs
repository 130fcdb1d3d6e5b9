using UnityEngine;

/// <summary>
/// The coin label, as PowerShotScript is the power-shot label: CallUpdate queues the balance and
/// every enabled label shows it.
/// </summary>
public class CoinScript : MonoBehaviour {

	private static int queuedCoins = 0;

	void OnEnable () {
		CallUpdate(StoreHelper.totalUserCoins);
		CoinUpdate(queuedCoins);
	}

	public static void CallUpdate(int value) {
		queuedCoins = value;
	}

	void CoinUpdate(int value) {
		GetComponent<UnityEngine.UI.Text>().text = value.ToString();
	}

	void Update () {
		CoinUpdate(queuedCoins);
	}
}

using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// The three Super Scorer boards: each over they are dealt 5, 10 and 15 points afresh. Also
/// closes the points screen that opens the innings, which starts play.
/// </summary>
public class SpriteAnimation : MonoBehaviour {

	public static SpriteAnimation _inst;
	public Image left_board_img, right_board_img, center_board_img;
	public Text left_board_text, right_board_text, center_board_text;
	public int points_on_left, points_on_right, points_on_center;

	void Awake () {
		if (_inst == null) {
			_inst = this;
		}
	}

	void Start () {
		if (GameConstants.isNetPractice) {
			Change_the_boards();
			MatchManager._inst.pointsScreen.SetActive(true);
			MatchManager._inst.pointsScreen.transform.DOScale(new Vector3(9.656868f, 5.852647f, 5.852647f), 0.5f);
		}
	}

	public void Change_the_boards () {
		int[] values = { 5, 10, 15 };
		for (int i = 0; i < values.Length; i++) {
			int r = Random.Range(i, values.Length);
			int tmp = values[i];
			values[i] = values[r];
			values[r] = tmp;
		}
		points_on_left = values[0];
		points_on_right = values[1];
		points_on_center = values[2];
		left_board_text.text = points_on_left + " PTS";
		right_board_text.text = points_on_right + " PTS";
		center_board_text.text = points_on_center + " PTS";
	}

	/// <summary>
	/// The tap that closes the points screen starts the innings.
	/// </summary>
	public void Close_points_screen () {
		MatchManager._inst.pointsScreen.transform.DOScale(Vector3.zero, 0.5f);
		MatchManager._inst.pointsScreen.SetActive(false);
		Time.timeScale = 1;
	}
}

/*
 * Awards board points when this object's trigger touches one of three named screen colliders. It
 * reads the value on the matching board from SpriteAnimation and adds it to
 * MatchManager.Points_in_game. Each hit starts a coroutine that adds the points at once, then
 * after half a second shows a "+N PTS" banner for a second and a half before hiding it. Only the
 * values 5, 10 and 15 are recognised; any other value adds nothing and shows nothing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Board_points : MonoBehaviour {

	private GameObject leftboard, rightboard, centerboard;
	public GameObject screen_board_points;
	public Text On_screen_board_points, On_screen_board_points_shadow;
	public static bool CanShowText;

	/// <summary>
	/// The first instance to wake sets this, and later instances leave it unchanged.
	/// </summary>
	public static Board_points _inst;

	void Awake(){
		if (_inst == null) {
			_inst = this;
		}
	}

	/// <summary>
	/// The collider's name picks the board, and colliders with any other name are ignored.
	/// </summary>
	void OnTriggerEnter(Collider col){

		if (col.name == "Screen_Right") {
			leftboard = SpriteAnimation._inst.left_board_img.gameObject;
			rightboard = SpriteAnimation._inst.right_board_img.gameObject;
			centerboard = SpriteAnimation._inst.center_board_img.gameObject;
			StartCoroutine(Calculate_points_right());
		}else if (col.name == "Screen_Left") {
			leftboard = SpriteAnimation._inst.left_board_img.gameObject;
			rightboard = SpriteAnimation._inst.right_board_img.gameObject;
			centerboard = SpriteAnimation._inst.center_board_img.gameObject;
			StartCoroutine(Calculate_points_left());
		}else if (col.name == "Screen_Center") {
			leftboard = SpriteAnimation._inst.left_board_img.gameObject;
			rightboard = SpriteAnimation._inst.right_board_img.gameObject;
			centerboard = SpriteAnimation._inst.center_board_img.gameObject;
			StartCoroutine(Calculate_points_center());
		}
	}

	public IEnumerator Calculate_points_right(){
		// The three checks run in turn, and each one reads the board value again when it is
		// reached. Example: a right board showing 10 skips this branch and adds 10 to
		// Points_in_game. It then sets both texts to "+10 PTS", waits 0.5 s, shows the banner for
		// 1.5 s and fails the 15 check. The points are added before any wait, so they count even
		// if the coroutine stops before the banner appears.
		if (SpriteAnimation._inst.points_on_right.Equals (5)) {
			MatchManager._inst.Points_in_game = MatchManager._inst.Points_in_game + 5;
			// The shadow text gets the same string so the banner and its shadow match.
			On_screen_board_points.text="+5 PTS";
			On_screen_board_points_shadow.text="+5 PTS";
			yield return new WaitForSeconds(0.5f);
			screen_board_points.SetActive(true);
			yield return new WaitForSeconds(1.5f);
			// Overlapping hits share one banner and its texts, and whichever coroutine reaches
			// this line first hides the banner.
			screen_board_points.SetActive(false);
		}

		if (SpriteAnimation._inst.points_on_right.Equals (10)) {
			MatchManager._inst.Points_in_game = MatchManager._inst.Points_in_game + 10;
			On_screen_board_points.text="+10 PTS";
			On_screen_board_points_shadow.text="+10 PTS";
			yield return new WaitForSeconds(0.5f);
			screen_board_points.SetActive(true);
			yield return new WaitForSeconds(1.5f);
			screen_board_points.SetActive(false);
		}

		if (SpriteAnimation._inst.points_on_right.Equals (15)) {
			MatchManager._inst.Points_in_game = MatchManager._inst.Points_in_game + 15;
			On_screen_board_points.text="+15 PTS";
			On_screen_board_points_shadow.text="+15 PTS";
			yield return new WaitForSeconds(0.5f);
			screen_board_points.SetActive(true);
			yield return new WaitForSeconds(1.5f);
			screen_board_points.SetActive(false);
		}
	}
	/// <summary>
	/// Follows the same flow as the right board, reading points_on_center.
	/// </summary>
	public IEnumerator Calculate_points_center(){
		if (SpriteAnimation._inst.points_on_center.Equals (5)) {
			MatchManager._inst.Points_in_game = MatchManager._inst.Points_in_game + 5;
			On_screen_board_points.text="+5 PTS";
			On_screen_board_points_shadow.text="+5 PTS";
			yield return new WaitForSeconds(0.5f);
			screen_board_points.SetActive(true);
			yield return new WaitForSeconds(1.5f);
			screen_board_points.SetActive(false);
		}
		
		if (SpriteAnimation._inst.points_on_center.Equals (10)) {
			MatchManager._inst.Points_in_game = MatchManager._inst.Points_in_game + 10;
			On_screen_board_points.text="+10 PTS";
			On_screen_board_points_shadow.text="+10 PTS";
			yield return new WaitForSeconds(0.5f);
			screen_board_points.SetActive(true);
			yield return new WaitForSeconds(1.5f);
			screen_board_points.SetActive(false);
		}
		
		if (SpriteAnimation._inst.points_on_center.Equals (15)) {
			MatchManager._inst.Points_in_game = MatchManager._inst.Points_in_game + 15;
			On_screen_board_points.text="+15 PTS";
			On_screen_board_points_shadow.text="+15 PTS";
			yield return new WaitForSeconds(0.5f);
			screen_board_points.SetActive(true);
			yield return new WaitForSeconds(1.5f);
			screen_board_points.SetActive(false);
		}
	}
	/// <summary>
	/// Follows the same flow, reading points_on_left.
	/// </summary>
	public IEnumerator Calculate_points_left(){
		if (SpriteAnimation._inst.points_on_left.Equals (5)) {
			MatchManager._inst.Points_in_game = MatchManager._inst.Points_in_game + 5;
			On_screen_board_points.text="+5 PTS";
			On_screen_board_points_shadow.text="+5 PTS";
			yield return new WaitForSeconds(0.5f);
			screen_board_points.SetActive(true);
			yield return new WaitForSeconds(1.5f);
			screen_board_points.SetActive(false);
		}
		
		if (SpriteAnimation._inst.points_on_left.Equals (10)) {
			MatchManager._inst.Points_in_game = MatchManager._inst.Points_in_game + 10;
			On_screen_board_points.text="+10 PTS";
			On_screen_board_points_shadow.text="+10 PTS";
			yield return new WaitForSeconds(0.5f);
			screen_board_points.SetActive(true);
			yield return new WaitForSeconds(1.5f);
			screen_board_points.SetActive(false);
		}
		
		if (SpriteAnimation._inst.points_on_left.Equals (15)) {
			MatchManager._inst.Points_in_game = MatchManager._inst.Points_in_game + 15;
			On_screen_board_points.text="+15 PTS";
			On_screen_board_points_shadow.text="+15 PTS";
			yield return new WaitForSeconds(0.5f);
			screen_board_points.SetActive(true);
			yield return new WaitForSeconds(1.5f);
			screen_board_points.SetActive(false);
		}
	}
}

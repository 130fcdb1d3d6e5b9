using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows each squad slot's picture by the player's type, in the team's saved order.
/// </summary>
public class SetImageScript : MonoBehaviour {

	public Image[] playerImages = new Image[14];
	public Sprite batsmanSprite, bowlerSprite, allRounderSprite, wicketKeeperSprite;

	public void getImages () {
		string[] types = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayerType");
		for (int i = 0; i < playerImages.Length && i < types.Length; i++) {
			switch (types[i]) {
			case "Bowler":			playerImages[i].sprite = bowlerSprite; break;
			case "AllRounder":		playerImages[i].sprite = allRounderSprite; break;
			case "WicketKeeper":	playerImages[i].sprite = wicketKeeperSprite; break;
			default:				playerImages[i].sprite = batsmanSprite; break;
			}
		}
	}
}

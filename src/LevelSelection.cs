/*
 * Sets the locked or unlocked look of five level buttons from the saved "Levels" progress value.
 * It also starts a chosen level by storing its number in MainMenu.CurrentLevel and then calling
 * PlayScript.ins.NewLevelSelection.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour {

	/// <summary>
	/// lockButtons and txtFields must each hold at least five entries, matched by index.
	/// </summary>
	public GameObject[] lockButtons;
	public Text[] txtFields;
	// Use this for initialization
	void Start () {
		// Below 19 nothing is touched, so the buttons keep their scene state. At exactly 19 every
		// branch takes its else path and all five stay locked.
		if (PlayerPrefs.GetInt("Levels") >= 19 && PlayerPrefs.GetInt ("Levels") >= 19) {
			if (PlayerPrefs.GetInt ("Levels") == 20) {
				lockButtons [0].SetActive (false);
				txtFields [0].enabled = true;
			}
			else {
				lockButtons[0].SetActive(true);
				txtFields [0].enabled = false;
			}
			// Each equality branch also unlocks the lower buttons that earlier else branches just
			// locked, so the checks must stay in ascending order. For example, Levels 22 locks
			// buttons 0 and 1, then unlocks 0 to 2, leaving 3 and 4 locked.
			if (PlayerPrefs.GetInt ("Levels") == 21) {
				lockButtons [0].SetActive (false);
				txtFields [0].enabled = true;
				lockButtons [1].SetActive (false);
				txtFields [1].enabled = true;
			}
			else {
				lockButtons[1].SetActive(true);
				txtFields [1].enabled = false;
			}
			if (PlayerPrefs.GetInt ("Levels") == 22) {
				lockButtons [0].SetActive (false);
				txtFields [0].enabled = true;
				lockButtons [1].SetActive (false);
				txtFields [1].enabled = true;
				lockButtons [2].SetActive (false);
				txtFields [2].enabled = true;
			}
			else {
				lockButtons[2].SetActive(true);
				txtFields [2].enabled = false;
			}
			if (PlayerPrefs.GetInt ("Levels") == 23) {
				lockButtons [0].SetActive (false);
				txtFields [0].enabled = true;
				lockButtons [1].SetActive (false);
				txtFields [1].enabled = true;
				lockButtons [2].SetActive (false);
				txtFields [2].enabled = true;
				lockButtons [3].SetActive (false);
				txtFields [3].enabled = true;
			}
			else {
				lockButtons[3].SetActive(true);
				txtFields [3].enabled =false;
			}
			// From 24 upward the first four else branches lock buttons 0 to 3, and then this
			// branch unlocks all five.
			if (PlayerPrefs.GetInt ("Levels") >= 24) {
				lockButtons [0].SetActive (false);
				txtFields [0].enabled = true;
				lockButtons [1].SetActive (false);
				txtFields [1].enabled = true;
				lockButtons [2].SetActive (false);
				txtFields [2].enabled = true;
				lockButtons [3].SetActive (false);
				txtFields [3].enabled = true;
				lockButtons [4].SetActive (false);
				txtFields [4].enabled = true;
			}
			else {
				lockButtons[4].SetActive(true);
				txtFields [4].enabled = false;
			}
		}
	}
	public void levNumberrr(int lvNum)
	{
		// Set before the call so the new level number is in place when NewLevelSelection runs.
		MainMenu.CurrentLevel = lvNum;
		PlayScript.ins.NewLevelSelection();
	}
}

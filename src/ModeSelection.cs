/*
 * Drives the mode picker. Start disables the select button and locks or unlocks the second-mode
 * buttons from saved progress, Mode records a choice, and Selct acts on it through
 * MainMenu.Instance.
 */
using UnityEngine;
using UnityEngine.UI;
public class ModeSelection : MonoBehaviour {
	public Button selectButton;
	public int modeNumber;
	public GameObject lockButton;
	public GameObject[] snow2ndMode;
	public Button modeButtons;
	// Use this for initialization
	void Start () {
		modeNumber = 0;
		selectButton.interactable = false;
		// Both second-mode buttons unlock once saved Levels reaches 19, so snow2ndMode needs two
		// entries that carry Button components.
		if (PlayerPrefs.GetInt ("Levels") >= 19) {
			
			snow2ndMode [0].GetComponent<Button> ().interactable = true;
			snow2ndMode [1].GetComponent<Button> ().interactable = true;
			lockButton.SetActive (false);
		} else {
			lockButton.SetActive (true);
			snow2ndMode [0].GetComponent<Button> ().interactable = false;
			snow2ndMode [1].GetComponent<Button> ().interactable = false;
		
		}
	}
	public void NewFunctionForLevelSelection()
	{
		// Adds 10 per call, and an unset key reads as 0, so the first call stores 10.
		PlayerPrefs.SetInt("unLockAllLevelCounter", PlayerPrefs.GetInt ("unLockAllLevelCounter") + 10);


	}
	/// <summary>
	/// Any number is stored, but only 1 or 2 enable the select button, and Selct ignores other
	/// values.
	/// </summary>
	public void Mode(int number)
	{
		modeNumber = number;
		if (modeNumber == 1) {
			selectButton.interactable = true;
		}
		if (modeNumber == 2) {
			selectButton.interactable = true;
		}
		
	}
	public void Selct()
	{
		if (modeNumber == 1) {
			selectButton.interactable = true;
			MainMenu.Instance.buttonsargs ("select1");
		}
		else if (modeNumber == 2) {
			selectButton.interactable = true;
			MainMenu.Instance.buttonsargs ("select2");
			MainMenu.Instance.NewFuncSetJunglePos();
		}
	
	}
}

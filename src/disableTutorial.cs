/*
 * Player entry sets static is3rdLevelTut, which keeps hideGameObject triggers from pausing time
 * again.
 */
using UnityEngine;

public class disableTutorial : MonoBehaviour {

	public static bool is3rdLevelTut;

	// Ends the level 2 tutorial.
	void OnTriggerEnter (Collider obj)
	{
		if (obj.gameObject.CompareTag ("Player"))
		{
			is3rdLevelTut = true;
			GameManager.instance.DisableTutoraialObjects ();
		}
	}
}

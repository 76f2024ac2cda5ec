/*
 * Raises the shared static isSpeedUp when a Player-tagged collider enters this trigger and lowers
 * it on exit.
 */
using UnityEngine;

public class AnimationSpeedUp : MonoBehaviour {

	public static bool isSpeedUp;

	void OnTriggerEnter (Collider obj)
	{
		if (obj.gameObject.CompareTag ("Player"))
		{
			isSpeedUp = true;
		}
	}

	void OnTriggerExit (Collider obj)
	{
		if (obj.gameObject.CompareTag ("Player"))
		{
			isSpeedUp = false;
		}
	}
}

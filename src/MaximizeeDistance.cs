/*
 * Calls SmoothFollow.ins.cameraDistanceOut when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class MaximizeeDistance : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") {

			SmoothFollow.ins.cameraDistanceOut ();
		}
	}
}

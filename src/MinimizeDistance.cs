/*
 * Calls SmoothFollow.ins.cameraDistanceIn when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class MinimizeDistance : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") {
			SmoothFollow.ins.cameraDistanceIn ();
		}
	}
}

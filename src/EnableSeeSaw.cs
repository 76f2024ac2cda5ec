/*
 * Stores itself in static ins; EnableSeeSawFunction then hands its Rigidbody to physics.
 */
using UnityEngine;

public class EnableSeeSaw : MonoBehaviour {

	public static EnableSeeSaw ins;

	void Awake () {
		ins = this;
	}

	// Lets the see-saw move.
	public void EnableSeeSawFunction () {
		GetComponent<Rigidbody> ().isKinematic = false;
	}
}

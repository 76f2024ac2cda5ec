using UnityEngine;

public class starFxController : MonoBehaviour {

	public int ea;

	// Shows the first ea stars and hides the rest.
	void OnEnable () {
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild (i).gameObject.SetActive (i < ea);
		}
	}
}

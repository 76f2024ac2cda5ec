/*
 * Exposes the last-awoken instance as ins, holding an isTutorialSecond flag.
 */
using UnityEngine;

public class HideGameObjectAnimation : MonoBehaviour {

	public static HideGameObjectAnimation ins;
	public bool isTutorialSecond;

	void Awake () {
		ins = this;
	}
}

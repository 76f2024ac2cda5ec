using UnityEngine;

public class hideGameObject : MonoBehaviour {

	public static bool isTutorialTrigger;

	// Time stays frozen until the throttle, where GameManager.isThrottledefine runs the step while the
	// level 2 tutorial is on.
	void OnTriggerEnter (Collider obj)
	{
		if (obj.gameObject.CompareTag ("Player") && !disableTutorial.is3rdLevelTut)
		{
			isTutorialTrigger = true;
			GameManager.instance.EnableTutoraialObjects ();
			Time.timeScale = 0;
		}
	}
}

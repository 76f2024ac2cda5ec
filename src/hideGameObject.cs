using UnityEngine;

public class hideGameObject : MonoBehaviour {

	public static bool isTutorialTrigger;

	// Time stays frozen until the throttle, where GameManager.isThrottledefine runs the step.
	void OnTriggerEnter (Collider obj)
	{
		if (obj.gameObject.CompareTag ("Player"))
		{
			isTutorialTrigger = true;
			GameManager.instance.EnableTutoraialObjects ();
			Time.timeScale = 0;
		}
	}
}

using UnityEngine;

public class BrakeTutorialEnable : MonoBehaviour {

	public static bool isBrakeTutorialEnable;

	// Time stays frozen until the brake, where GameManager.isbrakedefine runs the step.
	void OnTriggerEnter (Collider obj)
	{
		if (obj.gameObject.CompareTag ("Player"))
		{
			isBrakeTutorialEnable = true;
			GameManager.instance.EnableBrakeTutorialControls ();
			Time.timeScale = 0;
		}
	}

	void OnTriggerExit (Collider obj)
	{
		if (obj.gameObject.CompareTag ("Player"))
		{
			isBrakeTutorialEnable = false;
			GameManager.instance.DisableBrakeTutorialControls ();
		}
	}
}

using UnityEngine;

public class TutorialInAirLevel3Enabled : MonoBehaviour {

	public static bool isInAir;

	// Time stays frozen until left is pressed, where GameManager.isLeftdefine runs the steps.
	void OnTriggerEnter (Collider obj)
	{
		if (obj.gameObject.CompareTag ("Player"))
		{
			isInAir = true;
			GameManager.instance.EnableInAirTutorial ();
			Time.timeScale = 0;
		}
	}
}

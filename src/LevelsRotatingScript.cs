using UnityEngine;

public class LevelsRotatingScript : MonoBehaviour {

	private float rotSpeed;
	/// <summary>
	/// Public so the Unity Inspector can override this default of 10.
	/// </summary>
	public float speed = 10f;    

	// Turns the object about its z axis while the player drags across the screen.
	void Update () {
		if (Input.GetMouseButton (0)) {
			rotSpeed = Input.GetAxis ("Mouse X") * speed;
			transform.Rotate (0, 0, rotSpeed);
		}
	}
}

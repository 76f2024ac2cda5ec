using UnityEngine;

public class LevelsRotatingScript : MonoBehaviour {

	private float rotSpeed;
	/// <summary>
	/// Public so the Unity Inspector can override this default of 10.
	/// </summary>
	public float speed = 10f;    
}

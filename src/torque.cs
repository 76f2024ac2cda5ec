/*
 * Spins a Rigidbody each physics step unless the level failed or level complete panel is showing.
 * With isBack it turns about +Z and keeps its existing constraints. With isRight it turns about -X
 * with X movement frozen. Otherwise it turns about -Z with Z movement frozen. Touching an object
 * tagged rigid stops the spin and makes that object a convex physics body tagged Hurdle.
 */
using UnityEngine;

public class torque : MonoBehaviour
{
	private void Start()
	{
		this.rigid = base.GetComponent<Rigidbody>();
		if (this.isBack)
		{
			return;
		}
		if (this.isRight)
		{
			this.rigid.constraints = (RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ);
			return;
		}
		this.rigid.constraints = (RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY);
	}

	private void FixedUpdate()
	{
		if (GameManager.instance.LevelFailedPanel.activeSelf || GameManager.instance.LevelCompletepanel.activeSelf)
		{
			return;
		}
		if (this.isBack)
		{
			this.rigid.AddTorque(Vector3.forward * this.speed, ForceMode.Acceleration);
			return;
		}
		if (!this.isRight)
		{
			this.rigid.AddTorque(-Vector3.forward * this.speed, ForceMode.Acceleration);
			return;
		}
		this.rigid.AddTorque(-Vector3.right * this.speed, ForceMode.Acceleration);
	}

	private void OnCollisionEnter(Collision obj)
	{
		if (obj.gameObject.tag == "rigid")
		{
			// Zeroing speed also removes the torque that FixedUpdate adds from then on.
			this.speed = 0f;
			this.rigid.angularVelocity = Vector3.zero;
			this.rigid.AddForce(-Vector3.forward * this.speed * 1E+14f, ForceMode.Impulse);
			obj.gameObject.GetComponent<MeshCollider>().convex = true;
			obj.gameObject.AddComponent<Rigidbody>();
			obj.gameObject.tag = "Hurdle";
			return;
		}
		if (obj.gameObject.tag == "punch")
		{
			this.rigid.AddForce(-Vector3.up * this.speed * 1E+14f, ForceMode.Acceleration);
		}
	}

	private Rigidbody rigid;

	public float speed;

	public bool isRight;

	public bool isBack;
}

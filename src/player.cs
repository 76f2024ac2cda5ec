/*
 * Handles the rider's body hitting anything that is not part of the bike. On the first such hit it
 * ends the run: it hides the HUD, sets the crash flags, destroys the hand, foot and hip objects
 * held by the parent Motorcycle_Controller and frees the body, fork and wheel constraints so the
 * bike falls loose. It then starts level failure and plays crash sounds. Objects tagged Breakable
 * are given a heavy Rigidbody, knocked along +X and destroyed five seconds later.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class player : MonoBehaviour
{
	private void OnCollisionEnter(Collision obj)
	{
		// The static crash flag lets the crash sequence run only once, and any object whose root
		// name contains Bike never triggers it.
		if (!Motorcycle_Controller.crash && !obj.transform.root.name.Contains("Bike"))
		{
			GameManager.instance.HUDPanel.SetActive(false);
			Motorcycle_Controller.crash = true;
			GameManager.instance.isCompleted = true;
			Motorcycle_Controller motorcycle = base.transform.GetComponentInParent<Motorcycle_Controller>();
			try
			{
				if (motorcycle.leftHand != null)
				{
					UnityEngine.Object.Destroy(motorcycle.leftHand);
				}
				if (motorcycle.rightHand != null)
				{
					UnityEngine.Object.Destroy(motorcycle.rightHand);
				}
				if (motorcycle.leftFoot != null)
				{
					UnityEngine.Object.Destroy(motorcycle.leftFoot);
				}
				if (motorcycle.rightFoot != null)
				{
					UnityEngine.Object.Destroy(motorcycle.rightFoot);
				}
				if (motorcycle.hips != null)
				{
					UnityEngine.Object.Destroy(motorcycle.hips);
				}
			}
			catch (Exception)
			{
			}
			try
			{
				// Passing false turns collisions between the Motorcycle and Ragdoll layers back
				// on.
				Physics.IgnoreLayerCollision(LayerMask.NameToLayer("Motorcycle"), LayerMask.NameToLayer("Ragdoll"), false);
				if (motorcycle.body != null)
				{
					motorcycle.body.constraints = RigidbodyConstraints.None;
				}
				if (motorcycle.frontFork != null)
				{
					motorcycle.frontFork.constraints = RigidbodyConstraints.None;
				}
				if (motorcycle.frontWheel != null)
				{
					motorcycle.frontWheel.constraints = RigidbodyConstraints.None;
				}
				if (motorcycle.rearFork != null)
				{
					motorcycle.rearFork.constraints = RigidbodyConstraints.None;
				}
				if (motorcycle.rearWheel != null)
				{
					motorcycle.rearWheel.constraints = RigidbodyConstraints.None;
				}
				Motorcycle_Controller.isControllable = false;
				Motorcycle_Controller.crashed = true;
			}
			catch (Exception)
			{
			}
			try
			{
				if (MainMenu.CurrentLevel >= 20)
				{
					GameManager.instance.WaitForSecondsFail();
				}
				else
				{
					GameManager.instance.CheckLevelFail();
				}
			}
			catch (Exception)
			{
			}
			motorcycle.GetComponentInChildren<BodyTrigger>().bonesCrackSC.Play();
			motorcycle.GetComponentInChildren<BodyTrigger>().hitSC.Play();
			motorcycle.GetComponentInChildren<BodyTrigger>().oohCrowdSC.Play();
		}
		if (obj.gameObject.tag == "Breakable")
		{
			try
			{
				if (obj.gameObject != null && !obj.gameObject.GetComponent<Rigidbody>())
				{
					Rigidbody rigidbody = obj.gameObject.AddComponent<Rigidbody>();
					rigidbody.mass = 100f;
					// An impulse of 10000 on a mass of 100 changes velocity by 10000 / 100 = 100
					// units per second along +X.
					obj.gameObject.GetComponent<Rigidbody>().AddForce(Vector3.right * 10000f, ForceMode.Impulse);
				}
				if (obj.gameObject != null)
				{
					UnityEngine.Object.Destroy(obj.gameObject, 5f);
				}
			}
			catch (Exception)
			{
			}
		}
	}

	private void Fail()
	{
		try
		{
			GameManager.instance.levelFailed();
		}
		catch (Exception)
		{
		}
	}

	public static player instance;
}

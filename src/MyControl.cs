/*
 * Reacts to the rider entering a trigger tagged Complete by marking the level finished on
 * GameManager, playing the completion sound at once and reporting level completion three seconds
 * later.
 */
using UnityEngine;

public class MyControl : MonoBehaviour
{
	public void OnCollisionEnter(Collision obj1)
	{
		if (obj1.collider.tag == "Hurdle")
		{
			base.Invoke("Rewarded", 3f);
		}
	}

	public void OnTriggerEnter(Collider obj1)
	{
		if (obj1.tag == "Complete")
		{
			MonoBehaviour.print("Calleddd");
			GameManager.instance.isFinished = true;
			base.Invoke("Complete", 3f);
			base.Invoke("Stopbike", 0f);
			GameManager.instance.CompleteSound.Play();
		}
	}

	private void Stopbike()
	{
		MonoBehaviour.print("Calleddd");
	}

	private void Complete()
	{
		GameManager.instance.levelComplete();
	}
}

/*
 * Activates objectToOn at start and deactivates it when a Player-tagged collider enters this
 * trigger.
 */
using UnityEngine;

public class OffAnObject : MonoBehaviour {

	public GameObject objectToOn;

	// Use this for initialization
	void Start () {
		objectToOn.SetActive (true);
	}

    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.CompareTag("Player"))
        {
            objectToOn.SetActive(false);

        }
       
    }
}

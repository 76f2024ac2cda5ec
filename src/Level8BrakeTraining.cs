/*
 * Calls BodyTrigger.ins.Level8DownTraining when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class Level8BrakeTraining : MonoBehaviour {

    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.CompareTag("Player"))
        {
            BodyTrigger.ins.Level8DownTraining();

        }
    }
}

/*
 * Removes this GameObject DestroyAfter seconds after Start when isDestructable is set, or at once
 * whenever Destruct is called.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour {
    public bool isDestructable;
    public float DestroyAfter;
    // Use this for initialization
    void Start () {
        if (isDestructable == true)
        {
            Invoke("Destruct", DestroyAfter);
        }
    }
    public void Destruct()
    {
        Destroy(gameObject);
    }
}

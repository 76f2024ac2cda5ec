/*
 * Loads build scene 1 half a second after this object starts, with time running at normal speed.
 */
using UnityEngine;

public class loadScene : MonoBehaviour
{

    void Start()
    {

        Invoke("Load", 0.5f);
        // Invoke's delay runs on scaled time, so a scale of 1 lets the 0.5 seconds pass.
        Time.timeScale = 1;


    }
    public void Load()
    {
        Application.LoadLevel(1);
    }
}

/*
 * Handles checkpoints the player rides through. On entry it records the respawn position, recolors
 * the marker, turns the matching GameManager checkpoint icons green, stores the highest index
 * reached in the static lastCheckPoint and sends analytics events. On a respawn in level 20 or
 * later, Start reads that static value to show the checkpoint already reached as green and to
 * disable its trigger. The static moto field is filled with the player's bike 1.5 seconds after
 * Start.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class Checkpoint : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so it refers to the checkpoint that awoke most recently.
	/// </summary>
	public static Checkpoint inst = null;

	public GameObject motorcyclePrefab;
	public Renderer objectToChangeColor;
	AudioSource audioSource;

	static GameObject moto;
	/// <summary>
	/// Both Start and OnTriggerEnter act only on values from 1 to 5.
	/// </summary>
	public int cp;
	private string tagToCheck ="Player"; // Tag of the objects which interact with the checkpoint
	public Color activatedColor = Color.green;
	static int scoreAtLastPoint;
	/// <summary>
	/// Static, so it outlives this instance and can be read by the Start of checkpoints created
	/// later.
	/// </summary>
	public static int lastCheckPoint;


    void Awake()
    {
		inst = this;
	}
	void Start () {
		audioSource = GetComponent<AudioSource> ();
		// On a respawn in level 20 or later, only the checkpoint whose cp equals lastCheckPoint
		// changes. It turns green rather than activatedColor, and its box collider is disabled.
		// Earlier checkpoints are left as they are.
		if (GameManager.isRespawn && MainMenu.CurrentLevel>=20) {
			
			if (lastCheckPoint == 1 && cp == 1) {
				objectToChangeColor.material.color = Color.green;
				gameObject.GetComponent<BoxCollider> ().enabled = false;
			} else if (lastCheckPoint == 2 && cp == 2) {
				objectToChangeColor.material.color = Color.green;
				gameObject.GetComponent<BoxCollider> ().enabled = false;
			}else if (lastCheckPoint == 3 && cp == 3) {
				objectToChangeColor.material.color = Color.green;
				gameObject.GetComponent<BoxCollider> ().enabled = false;
			} else if (lastCheckPoint == 4 && cp == 4) {
				objectToChangeColor.material.color = Color.green;
				gameObject.GetComponent<BoxCollider> ().enabled = false;
			} else if (lastCheckPoint == 5 && cp == 5) {
				objectToChangeColor.material.color = Color.green;
				gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		}


		// moto is read from GameManager 1.5 seconds after Start, not immediately.
		Invoke ("motoEnable", 1.5f);
	}

	void motoEnable(){

		moto = GameManager.instance.playerBike.gameObject;

	}

	public void CheckPointColorChanger(){
                 objectToChangeColor.material.color = activatedColor;
	}

	void OnTriggerEnter(Collider col)
	{
		
		// Only colliders tagged "Player" count.
		if(col.tag == tagToCheck)
		{
			
			GameManager.lastPointPosition = transform.position;
			objectToChangeColor.material.color = activatedColor;


			// The blocks cascade. For example, cp = 3 runs the blocks for 1, 2 and 3: icons 1 to 3
			// turn green, lastCheckPoint ends at 3, and events 1 to 3 are sent.
			if (cp >= 1) {

				// If the icon lookup throws, the rest of that block is skipped, so lastCheckPoint
				// keeps the value set by the earlier block.
				try {
					GameManager.instance.checkpoint1.transform.GetChild (2).GetChild (0).GetComponent<Image> ().color = Color.green;
					GameManager.jungleFreeRevive = 0;
					lastCheckPoint = 1;

					Dictionary<string,object> parms2=new Dictionary<string, object>();


					parms2.Add("level_index", MainMenu.CurrentLevel);

					Analytics.CustomEvent("checkpoint_V29_1", parms2);

				} catch (System.Exception exp) {
				}
			}

			if (cp >= 2) {

				try {
					GameManager.instance.checkpoint2.transform.GetChild (2).GetChild (0).GetComponent<Image> ().color = Color.green;
					lastCheckPoint = 2;
					GameManager.jungleFreeRevive = 0;

					Dictionary<string,object> parms2=new Dictionary<string, object>();
					parms2.Add("level_index", MainMenu.CurrentLevel);
					Analytics.CustomEvent("checkpoint_V29_2", parms2); 

				} catch (System.Exception exp) {
				}
			}

			if (cp >= 3) {

				try {
					GameManager.instance.checkpoint3.transform.GetChild (2).GetChild (0).GetComponent<Image> ().color = Color.green;
					GameManager.jungleFreeRevive = 0;
					lastCheckPoint = 3;


					Dictionary<string,object> parms2=new Dictionary<string, object>();


					parms2.Add("level_index", MainMenu.CurrentLevel);

					Analytics.CustomEvent("checkpoint_V29_3", parms2);

				} catch (System.Exception exp) {
				}
			}


			if (cp >= 4) {
				
				try {
					GameManager.instance.checkpoint4.transform.GetChild (2).GetChild (0).GetComponent<Image> ().color = Color.green;
					lastCheckPoint = 4;
					GameManager.jungleFreeRevive = 0;

					// Events for checkpoints 4 and 5 are sent only from level 21 on.
					if (MainMenu.CurrentLevel >= 21) {

						Dictionary<string,object> parms2=new Dictionary<string, object>();


						parms2.Add("level_index", MainMenu.CurrentLevel);

						Analytics.CustomEvent("checkpoint_V29_4", parms2);
					}

				} catch (System.Exception exp) {
				}
			}



			if (cp >= 5) {
				
				try {
					GameManager.instance.checkpoint5.transform.GetChild (2).GetChild (0).GetComponent<Image> ().color = Color.green;
					lastCheckPoint = 5;
					GameManager.jungleFreeRevive = 0;

					if (MainMenu.CurrentLevel >= 21) {
						Dictionary<string,object> parms2=new Dictionary<string, object>();


						parms2.Add("level_index", MainMenu.CurrentLevel);

						Analytics.CustomEvent("checkpoint_V29_5", parms2);
					}
				} catch (System.Exception exp) {
				}
			}

			// Nothing here disables the trigger, so every entry by a Player-tagged collider
			// repeats all of this, including the sound.
			GameManager.instance.chechkpointsound.Play ();
		}
	}


}

/*
 * Handles the trigger on the rider's body. It sorts every trigger it touches by tag into finishing
 * the level, crashing the rider, or a level effect such as a boost, a gravity change, a force
 * zone, a camera change or an animated obstacle. OnTriggerEnter starts most effects, OnTriggerExit
 * undoes the tube, camera, gravity and boost ones, and OnTriggerStay pushes the parent rigidbody
 * on each physics step inside a force zone. The static finish flag and
 * Motorcycle_Controller.crash, both set on entry, drive Update, which eases the main camera rig
 * toward the finish view or a resting crash view. Many calls are wrapped so that any exception is
 * discarded.
 */
using UnityEngine;


public class BodyTrigger : MonoBehaviour {


	/// <summary>
	/// Set true by the Complete trigger and reset in Start. While it is true, Update keeps moving
	/// the camera toward the finish view.
	/// </summary>
	public static bool finish=false;
	/// <summary>
	/// Assigned in Start, so it refers to the instance that started most recently.
	/// </summary>
	public static BodyTrigger ins;

	public AudioClip bonesCrackSound;
	public AudioClip hitSound;
	public AudioClip oohCrowdSound;

    public Animator MainCameraaLayers;



	/// <summary>
	/// Created at runtime in Start, one per clip, so the three crash sounds can play together.
	/// </summary>
	[HideInInspector]
	public AudioSource bonesCrackSC, hitSC, oohCrowdSC;
	/// <summary>
	/// Holds the material a tube had before OnTriggerEnter swapped in the transparent one, so
	/// OnTriggerExit can put it back.
	/// </summary>
	Material tubeOpeque;
	bool nextLevel;
	public bool isZoomCamera;
    /// <summary>
    /// The first child of the Complete trigger's first child. It is shown on finish and hidden
    /// again by complete.
    /// </summary>
    private GameObject FireWork;

	void Awake()
	{

try
{
        // Falls back to the Animator on the object named "Main Camera". If that lookup throws, the
        // field stays null, and the null checks in NormilizeWait and the cam branch allow for
        // that.
        if (MainCameraaLayers == null)
        {
            MainCameraaLayers = GameObject.Find("Main Camera").GetComponent<Animator>();
        }
}
catch(System.Exception exp)
{
}

	}

	void Start () {

		finish = false;

		ins = this;

		// Stops this trigger from colliding with the parent's own collider, so the bike's own body
		// never counts as a hit.
		Physics.IgnoreCollision (GetComponent<Collider>(), transform.parent.GetComponent<Collider>());

		// Each source gets its clip and linear rolloff, and none plays on awake. They stay silent
		// until the crash branch plays all three.
		bonesCrackSC = gameObject.AddComponent<AudioSource> ();
		hitSC = gameObject.AddComponent<AudioSource> ();
		oohCrowdSC = gameObject.AddComponent<AudioSource> ();
		bonesCrackSC.playOnAwake = false;
		hitSC.playOnAwake = false;
		oohCrowdSC.playOnAwake = false;
		bonesCrackSC.rolloffMode = AudioRolloffMode.Linear;
		hitSC.rolloffMode = AudioRolloffMode.Linear;
		oohCrowdSC.rolloffMode = AudioRolloffMode.Linear;
		bonesCrackSC.clip = bonesCrackSound;
		hitSC.clip = hitSound;
		oohCrowdSC.clip = oohCrowdSound;
	}

    /// <summary>
    /// Sets animator layer 1 back to full weight. The cam trigger sets that same layer to 0.
    /// </summary>
    public void NormilizeWait()
	{

try
{
        if (MainCameraaLayers != null)
        {
         MainCameraaLayers.SetLayerWeight(1, 1);
        }

}
catch(System.Exception exp)
{
}
	}
	/// <summary>
	/// Applies the same rear-wheel lock the finish branch uses: rotation is frozen and any current
	/// spin is zeroed.
	/// </summary>
	public void Level8DownTraining()
	{

		var motorcycle = transform.GetComponentInParent<Motorcycle_Controller>();

		motorcycle.rearWheel.freezeRotation = true;
		motorcycle.rearWheel.angularVelocity = Vector3.zero;

	}


	/// <summary>
	/// A mass of 15 with drag 4 and angular drag 5 makes the bike lose speed quickly after the
	/// finish line.
	/// </summary>
	void stopBike()
	{

		Motorcycle_Controller.instance.body.mass =15;
		Motorcycle_Controller.instance.body.drag = 4;
		Motorcycle_Controller.instance.body.angularDrag = 5;

	}


	void OnTriggerEnter (Collider obj){

		if(obj.gameObject.CompareTag("Complete")){


			finish = true;
			stopBike();


			GameManager.instance.HUDPanel.SetActive (false);
			GameManager.instance.isCompleted = true;
			Motorcycle_Controller.isControllable = false;

			var motorcycle = transform.GetComponentInParent<Motorcycle_Controller>();
			motorcycle.rearWheel.freezeRotation = true;
			motorcycle.rearWheel.angularVelocity = Vector3.zero;



			// Expects this layout on the Complete trigger: child 0's first child is the firework
			// object, and child 1 is the camera target that Update moves toward.
			obj.transform.GetChild (0).GetChild (0).gameObject.SetActive (true);
            FireWork = obj.transform.GetChild(0).GetChild(0).gameObject;
			GameManager.instance.completeCamPos = obj.transform.GetChild (1).transform;
			GameManager.instance.CompleteSound.Play ();
			GameManager.instance.FireWorkSound.Play ();
			GameManager.instance.isFinished = true;
			// The level-complete call runs 4 seconds later, while Update moves the camera and the
			// fireworks play.
			Invoke ("complete", 4f);

		} else if (obj.CompareTag ("animatorEnabler")) {

			obj.GetComponent<Animator> ().enabled = true;

		} else if (obj.CompareTag ("animatorEnabler1")) {
			try  {
				obj.GetComponent<Animator> ().enabled = true;

				// On level 21 this also enables the seesaw. A failure there is discarded without
				// undoing the animator enable.
				if (MainMenu.CurrentLevel == 21) {
					try {
						EnableSeeSaw.ins.EnableSeeSawFunction ();
					} catch (System.Exception exp) {
					}
				}
			} catch (System.Exception exp) {
				
			}

		} else {

			// DontFail turns off its own box collider and returns, so it never leads to a crash
			// and fires only once.
			if (obj.tag.Equals ("DontFail")) {
				obj.GetComponent<BoxCollider> ().enabled = false;
				return;
			}
			

			if (obj.gameObject.tag.Equals ("SketchFab")) {
				return;
			}

			if (obj.CompareTag ("tube")) {



				// Only one original material is kept at a time, and it is restored in
				// OnTriggerExit.
				tubeOpeque = obj.GetComponent<MeshRenderer> ().material;

				obj.GetComponent<MeshRenderer> ().material = GameManager.instance.tubeTransparent;

			} else if (obj.CompareTag ("tutorial")) {

				if (obj.gameObject.name == "brake") {

					// Setting obj.enabled to false turns off the tutorial collider, so each
					// tutorial trigger fires once.
					GameManager.instance.isTutorialInProgress = true;
					obj.enabled = false;
					GameManager.instance.tutorialFunction (true);


				} else if (obj.gameObject.name == "tilt") {

					GameManager.instance.isTutorialInProgress = true;
					obj.enabled = false;
					GameManager.instance.tutorialFunction (true);

				} else if (obj.gameObject.name == "jump") {

					// From level 2 on, the jump tutorial also sets the accelerate, brake and
					// left/right tutorial flags on the controller.
					if (MainMenu.CurrentLevel > 1) {
						Motorcycle_Controller.isAccelerateTurorial = true;
						Motorcycle_Controller.isBrakeTurorial = true;
						Motorcycle_Controller.isLeftRightTurorial = true;
					}
					GameManager.instance.isTutorialInProgress = true;
					GameManager.instance.tutorialFunction (true);
					obj.enabled = false;

				}

			} else if (obj.CompareTag ("rotater")) {

				try {
					// Enables torque on every direct child, then turns off this collider so the
					// rotation starts only once.
					foreach (Transform child in obj.transform) {
						child.GetComponent<torque> ().enabled = true;
					}
					obj.transform.GetComponent<BoxCollider> ().enabled = false;
					EZCameraShake.CameraShaker.Instance.ShakeOnce (1f, 3f, 0f, 5.0f);
				} catch (System.Exception exp) {

				}
			} else if (obj.CompareTag ("rotateroff")) {

				try {

					// The first child of the trigger's parent has its torque disabled while its
					// Rigidbody is briefly kinematic, then it is made non-kinematic again.
					obj.transform.parent.GetChild (0).GetComponent<Rigidbody> ().isKinematic = true;
					obj.transform.parent.GetChild (0).GetComponent<torque> ().enabled = false;
					obj.transform.parent.GetChild (0).GetComponent<Rigidbody> ().isKinematic = false;
				} catch (System.Exception exp) {

				}



			} else if (obj.CompareTag ("rotater2")) {
				obj.transform.GetChild (0).GetComponent<torque> ().enabled = true;
			} else if (obj.CompareTag ("rotatenow")) {
				obj.transform.GetChild (0).GetComponent<Animator> ().enabled = true;
			} else if (obj.CompareTag ("boost")) {

				// Boost is 2 while inside. On exit it drops to 1.95 or 1.3 depending on the level.
				transform.GetComponentInParent<Motorcycle_Controller>().boost = 2f;

			} else if (obj.CompareTag ("rigidoff")) {
				
				obj.transform.GetChild (0).GetComponent<Rigidbody> ().isKinematic = false;

			} else if (obj.CompareTag ("spikes")) {
				obj.GetComponent<Animator> ().enabled = true;
			} else if (obj.CompareTag ("heliTakeAway")) {

				obj.transform.parent.parent.GetComponent<Animator> ().enabled = true;

			} else if (obj.CompareTag ("cam")) {

                try
                {
				// Sets the camera animator's "cam" bool and zeroes layer 1's weight. OnTriggerExit
				// clears the bool, and NormilizeWait restores the weight.
				GameManager.instance.mainCamera.GetComponent<Animator>().SetBool ("cam", true);
                }
                catch (System.Exception exp)
                {

                }


               try
                {

                    if (MainCameraaLayers != null)
                    {
                        MainCameraaLayers.SetLayerWeight(1, 0);
                    }

                }
                catch (System.Exception exp)
                {
                }




			} else if (obj.CompareTag ("gravity")) {

				// Gravity is about half of normal while inside. OnTriggerExit sets it back to
				// -9.8.
				Physics.gravity = new Vector3 (0f, -5f, 0f);

			} else if (obj.CompareTag ("stones")) {
				try {
					obj.gameObject.GetComponent<BoxCollider> ().enabled = false;
					EZCameraShake.CameraShaker.Instance.ShakeOnce (1f, 2f, 0f, 5.0f);
				} catch (System.Exception exp) {

				}

				try {

					// A stone without a Rigidbody gets one with mass 1000 and an impulse of 10000
					// downward, which is a velocity change of 10 units per second.
					if (!obj.gameObject.GetComponent<Rigidbody> ()) {

						obj.gameObject.AddComponent<Rigidbody> ().mass = 1000f;
						obj.gameObject.GetComponent<Rigidbody> ().AddForce (-Vector3.up * 10000f, ForceMode.Impulse);

					}
				} catch (System.Exception exp) {

				}

			} else if (!obj.CompareTag ("Checkpoint") && !obj.CompareTag ("Breakable") && !obj.CompareTag ("fly") && !obj.CompareTag ("flyJungle") && !obj.CompareTag ("left") && !obj.CompareTag ("flyleft") && !obj.CompareTag ("flyDown") && !obj.CompareTag ("right")) {

				// Any tag not handled above counts as a crash, unless it is a checkpoint, a
				// breakable, or one of the force-zone tags that OnTriggerStay handles.
				try {

					// The static crash flag makes the crash sequence run once, even if more hazard
					// triggers are entered afterwards.
					if (!Motorcycle_Controller.crash) {


						Motorcycle_Controller.crash = true;



						GameManager.instance.isCompleted = true;
						Motorcycle_Controller mc = transform.GetComponentInParent<Motorcycle_Controller> ();
						// Removal, layer change, unfreezing, fail call and sounds each sit in
						// their own try. A failure in one still lets the later ones run.
						try {
							Destroy (mc.leftHand);
							Destroy (mc.rightHand);
							Destroy (mc.leftFoot);
							Destroy (mc.rightFoot);
							Destroy (mc.hips);
						} catch (System.Exception exp) {
						}
						try {
							// Passing false turns collisions between the Motorcycle and Ragdoll
							// layers back on.
							Physics.IgnoreLayerCollision (LayerMask.NameToLayer ("Motorcycle"), LayerMask.NameToLayer ("Ragdoll"), false);
						} catch (System.Exception exp) {
						}

						try {

							// Clearing every constraint lets the body, forks and wheels tumble
							// freely.
							mc.body.constraints = RigidbodyConstraints.None;
							mc.frontFork.constraints = RigidbodyConstraints.None;
							mc.frontWheel.constraints = RigidbodyConstraints.None;
							mc.rearFork.constraints = RigidbodyConstraints.None;
							mc.rearWheel.constraints = RigidbodyConstraints.None;
							Motorcycle_Controller.isControllable = false;
							Motorcycle_Controller.crashed = true;
							GameManager.instance.HUDPanel.SetActive (false);


						} catch (System.Exception exp) {
						}

						try {

							Motorcycle_Controller.instance.is_OverrideControls = false;

							// Levels 20 and above go through WaitForSecondsFail; earlier levels
							// use CheckLevelFail.
							if (MainMenu.CurrentLevel >= 20) {
								GameManager.instance.WaitForSecondsFail ();
							} else {
								GameManager.instance.CheckLevelFail ();
							}

						} catch (System.Exception exp) {
						}
						try {

							bonesCrackSC.Play ();
							hitSC.Play ();
							oohCrowdSC.Play ();

						} catch (System.Exception exp) {

						}
					}
				}

				catch (System.Exception exp)
				{

				}

			}

		}

	}
		

	/// <summary>
	/// Undoes what OnTriggerEnter set for tube, cam, gravity and boost zones. No other tag has an
	/// exit action.
	/// </summary>
	void OnTriggerExit (Collider obj){

		if (obj.tag == "tube") {

			obj.GetComponent<MeshRenderer> ().material = tubeOpeque;

		} else if (obj.tag == "cam") {

            try
            {
			GameManager.instance.mainCamera.GetComponent<Animator>().SetBool ("cam", false);
            }
            catch (System.Exception exp)
            {

            }

		} else if (obj.tag == "gravity") {
			Physics.gravity = new Vector3 (0f, -9.8f, 0f);
		}else if(obj.tag=="boost"){

            // Levels 21, 23 and 24 keep a higher boost of 1.95 after leaving a boost zone; all
            // other levels drop to 1.3.
            if (MainMenu.CurrentLevel == 23 || MainMenu.CurrentLevel == 24 || MainMenu.CurrentLevel == 21)
                transform.GetComponentInParent<Motorcycle_Controller>().boost = 1.95f;
            else
                transform.GetComponentInParent<Motorcycle_Controller>().boost = 1.3f;

		}

	}
	/// <summary>
	/// VelocityChange ignores mass and is applied on every physics step inside the zone. For
	/// example, fly adds (0.5, 1, 0) per step, and left adds (-1.5, 0, 0) per step.
	/// </summary>
	void OnTriggerStay (Collider obj){
		

	
		if (obj.tag == "fly") {
			transform.parent.GetComponent<Rigidbody> ().AddForce ((Vector3.up + (Vector3.right / 2)), ForceMode.VelocityChange);
		} else if(obj.tag=="flyJungle"){
			transform.parent.GetComponent<Rigidbody> ().AddForce (Vector3.up, ForceMode.VelocityChange);
		}else if (obj.tag == "flyleft") {
			transform.parent.GetComponent<Rigidbody> ().AddForce ((Vector3.up + (Vector3.left/ 2)), ForceMode.VelocityChange);
		} else if (obj.tag == "left") {
			transform.parent.GetComponent<Rigidbody> ().AddForce ((Vector3.left + (Vector3.left / 2)), ForceMode.VelocityChange);
		} else if (obj.tag == "right") {
			transform.parent.GetComponent<Rigidbody> ().AddForce ((Vector3.right + (Vector3.right / 2)), ForceMode.VelocityChange);
		}else if (obj.tag == "flyDown") {
			transform.parent.GetComponent<Rigidbody> ().AddForce ((Vector3.down + (Vector3.down / 2)), ForceMode.VelocityChange);
		}

	}

	/// <summary>
	/// Calls GameManager.levelFailed, and any exception from it is discarded.
	/// </summary>
	public void Fail(){

		try {

			GameManager.instance.levelFailed ();

		} catch (System.Exception exp) {
		}

	}

	/// <summary>
	/// The crash and finish blocks both run each frame while their flags are set. Each one turns
	/// off the camera animator so the manual easing below is not overridden.
	/// </summary>
	void Update(){

		if (Motorcycle_Controller.crash == true)
		{
			GameManager.instance.mainCamera.GetComponent<Animator>().enabled = false;

			GameManager.instance.mainCamera.transform.GetChild(0).GetChild(0).GetComponent<EZCameraShake.CameraShaker>().enabled = false;
			// With t = Time.deltaTime, each frame closes that fraction of the gap to a field of
			// view of 40. At 60 fps that is about 1/60 of the remaining gap per frame.
			GameManager.instance.mainCamera.transform.GetChild(0).GetChild(0).GetComponent<Camera>().fieldOfView = Mathf.Lerp(GameManager.instance.mainCamera.transform.GetChild(0).GetChild(0).GetComponent<Camera>().fieldOfView, 40, Time.deltaTime);
			GameManager.instance.mainCamera.transform.GetChild(0).localPosition = Vector3.Lerp(GameManager.instance.mainCamera.transform.GetChild(0).localPosition, Vector3.zero, Time.deltaTime * 2);
			GameManager.instance.mainCamera.transform.GetChild(0).localRotation = Quaternion.Lerp(GameManager.instance.mainCamera.transform.GetChild(0).localRotation, Quaternion.identity, Time.deltaTime * 2);
		}


		// Moves the camera rig's first child toward completeCamPos at a rate of deltaTime * 2,
		// which is about 1/30 of the remaining gap per frame at 60 fps.
		if (finish==true){
			GameManager.instance.mainCamera.GetComponent<Animator> ().enabled = false;
			GameManager.instance.mainCamera.transform.GetChild (0).transform.position = Vector3.Lerp (GameManager.instance.mainCamera.transform.GetChild (0).transform.position, GameManager.instance.completeCamPos.position, Time.deltaTime * 2f);
			GameManager.instance.mainCamera.transform.GetChild(0).transform.rotation = Quaternion.Lerp(GameManager.instance.mainCamera.transform.GetChild(0).transform.rotation, GameManager.instance.completeCamPos.rotation, Time.deltaTime * 2f);

		}
	}


	/// <summary>
	/// Runs 4 seconds after the Complete trigger. It releases the control override, reports level
	/// completion and hides the fireworks.
	/// </summary>
	void complete(){

try
{
		Motorcycle_Controller.instance.is_OverrideControls = false;
		GameManager.instance.levelComplete ();
        FireWork.SetActive(false);

}
catch(System.Exception exp){
}
	}


}

/*
 * Drives a physics motorcycle and its rider each frame. Update reads either the arrow keys or
 * GameManager touch flags into the accelerate, brake, left and right fields, leans the hips joint,
 * sets engine pitch and camera Animator bools, counts flips from the body's z angle, and fills the
 * progress slider. FixedUpdate uses those same fields after ray-testing each wheel: it decides
 * whether the bike is in the air, applies balancing torque during wheelies and stoppies, then
 * applies throttle, brake and lean torque. Start must run first, because it resets the static
 * flags shared with other scripts and sizes the progress and checkpoint sliders. Setting crashed
 * halts both loops.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

/// <summary>
/// Other scripts reach the bike through the static instance, which each Start overwrites. The
/// public Rigidbody and joint fields must be assigned in the inspector before Start runs.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour {
    #region Variables

    /// <summary>
    /// Points at whichever controller ran Start most recently.
    /// </summary>
    public static Motorcycle_Controller instance;
    /// <summary>
    /// Used three ways: as the wheels' maxAngularVelocity, as the divisor for engine pitch, and as
    /// the rear-wheel torque per physics step. For example, 80 caps wheel spin at 80 rad/s.
    /// </summary>
    public float speed = 80.0f;
    /// <summary>
    /// Scales every grounded body torque, both the wheelie and stoppie balancing and the lean
    /// input.
    /// </summary>
    public float groundedWeightFactor = 20f;
    /// <summary>
    /// Scales the body torque from left/right input or tilt while both wheels are off the ground.
    /// </summary>
    public float inAirRotationSpeed = 150f;
    /// <summary>
    /// Multiplies the strongest nose-down torques: the in-air correction, right input on the
    /// ground, and grounded tilt.
    /// </summary>
    public float wheelieStrength = 15f;
    /// <summary>
    /// Lerp rate that eases the hips joint toward a lean target.
    /// </summary>
    public float leanSpeed = 2f;
    /// <summary>
    /// Chooses the input source in Update: false uses the keyboard, true uses GameManager button
    /// flags.
    /// </summary>
    public bool forMobile;
    /// <summary>
    /// Read only when neither left nor right is held. It then lets the device tilt drive both the
    /// lean and the body torque. currentControl sets it from PlayerPrefs.
    /// </summary>
    public bool isAccelerometer = true;
    public bool usingAccelerometer;

    public bool is2D;

	/// <summary>
	/// Both flags are reset in Start. crashed is checked first in Update and FixedUpdate, so a
	/// crash stops input, audio and torques here. SmoothFollow also reads it and stops trailing the
	/// body.
	/// </summary>
	public static bool crash;
	public static bool crashed;
	 /// <summary>
	 /// Start clears all four of these flags each time a bike spawns.
	 /// </summary>
	 public static bool isAccelerateTurorial;
    public static bool isBrakeTurorial;
    public static bool isLeftRightTurorial;
    public static bool isJumpTurorial;
		/// <summary>
		/// Gates the lean, throttle audio, and wheel and body torques. Ground rays, wheelie
		/// balancing and flip counting still run while it is false.
		/// </summary>
		public static bool isControllable = true;
		    public static  int score;
	 /// <summary>
	 /// Multiplies the rear-wheel throttle torque; 1 leaves the torque unchanged.
	 /// </summary>
	 public float boost=1;
    /// <summary>
    /// The main chassis. Its up vector aims both wheel rays, its z angle drives flip and wheelie
    /// logic, and it carries the engine AudioSource.
    /// </summary>
    public Rigidbody body;
    public Rigidbody frontFork;
    public Rigidbody rearFork;
    /// <summary>
    /// The wheel positions are the origins of the ground rays.
    /// </summary>
    public Rigidbody frontWheel;

    public Rigidbody rearWheel;

    public HingeJoint leftHand;
    public HingeJoint rightHand;
    public HingeJoint leftFoot;
    public HingeJoint rightFoot;
    /// <summary>
    /// This is the only joint moved here. Its targetPosition is eased between the three lean
    /// targets below.
    /// </summary>
    public ConfigurableJoint hips;
    /// <summary>
    /// Left input and backward tilt ease toward this target, right input and forward tilt toward
    /// the forward one, and no input toward normal.
    /// </summary>
    public Vector3 leanBackwardTargetPosition;
    public Vector3 leanForwardTargetPosition;
    public Vector3 leanNormalTargetPosition;
    public ParticleSystem dirt;

    /// <summary>
    /// Plays while throttle is held and stops each frame without it.
    /// </summary>
    public ParticleSystem exhaust;

    /// <summary>
    /// Both wheel checks overwrite this; only their true/false results are used.
    /// </summary>
    RaycastHit hit;

    [HideInInspector]
    public bool onGround;

    [HideInInspector]
    public bool inAir;
    [HideInInspector]
    public AudioSource audioSource;

    /// <summary>
    /// Kept between frames and always clamped to 0.5–1.8 before it reaches the AudioSource.
    /// </summary>
    float pitch;
    /// <summary>
    /// Armed while z is between 210 and 220. Cleared by the first later frame with z above 320,
    /// which counts a back flip, or below 30, which counts a front flip.
    /// </summary>
    bool flip;

    /// <summary>
    /// Start replaces both references with children of the object named "flip": child 1 for front,
    /// child 0 for back.
    /// </summary>
    public GameObject frontFlip;
    public GameObject backFlip;

    /// <summary>
    /// Input state for the current frame. Update rewrites all four fields each frame, and
    /// FixedUpdate reads whatever Update last wrote.
    /// </summary>
    private bool accelerate;
    public bool brake;
    private bool left;
    private bool right;
    private bool leftORright;
    public bool isLeftRight_OverRide;
	/// <summary>
	/// Written by the wheel ray checks each physics step; serialized so they can be watched in the
	/// inspector.
	/// </summary>
	[SerializeField]public bool _is_rear_wheel_on_ground;
    [SerializeField]public bool _is_front_wheel_on_ground;
    /// <summary>
    /// Persists across physics steps and is eased toward a per-band target, so wheelie torque ramps
    /// up rather than jumping. It is not reset on landing, so the next wheelie starts from the last
    /// value.
    /// </summary>
    float wheelieFactor = 0;

    #endregion

    #region Built-in Methods

    /// <summary>
    /// Static fields keep their values across scene loads, so every static flag is reset here
    /// before the bike can be driven again.
    /// </summary>
    void Start() {
        isLeftRight_OverRide = false;
        instance = this;
        isControllable = true;
        isAccelerateTurorial = false;
        isBrakeTurorial = false;
        isLeftRightTurorial = false;
        isJumpTurorial = false;
        crash = false;
        crashed = false;
        isControllable = true;
        is_OverrideControlsLevel9 = false;

        // The camera's Animator receives the speedIncrease and breakPressed bools from both update
        // loops.
        mainCameraForSpeed = GameObject.Find("Main Camera").GetComponent<Animator>();

       // The scene needs an object named "flip" with at least two children, or these lookups
       // throw.
       backFlip =  GameObject.Find("flip").transform.GetChild(0).gameObject;
       frontFlip =  GameObject.Find("flip").transform.GetChild(1).gameObject;

        Camera.main.GetComponent<SmoothFollow>().target = body.transform;

        // Each wheel collider ignores the body collider. The Motorcycle layer also ignores Ragdoll
        // and itself, so bike parts and rider do not push each other apart.
        Physics.IgnoreCollision(frontWheel.GetComponent<Collider>(), body.GetComponent<Collider>());
        Physics.IgnoreCollision(rearWheel.GetComponent<Collider>(), body.GetComponent<Collider>());
        Physics.IgnoreLayerCollision(LayerMask.NameToLayer("Motorcycle"), LayerMask.NameToLayer("Ragdoll"), true);
        Physics.IgnoreLayerCollision(LayerMask.NameToLayer("Motorcycle"), LayerMask.NameToLayer("Motorcycle"), true);

        audioSource = body.GetComponent<AudioSource>();

        // Without this cap, Unity's default maximum angular velocity would limit how fast throttle
        // torque can spin the wheels.
        rearWheel.GetComponent<Rigidbody>().maxAngularVelocity = speed;
        frontWheel.GetComponent<Rigidbody>().maxAngularVelocity = speed;

        // Level numbers are 1-based: spawn marker child CurrentLevel−1 is measured against the
        // object tagged "Complete". Levels below 7 size two checkpoint sliders and levels 7 and up
        // size three. The separate block for level 20 and up then also sizes checkpoints 4 and 5.
        if (MainMenu.CurrentLevel >= 7)
        {
            Slider direction = GameManager.instance.playerDirection;

            float distance = Vector3.Distance(GameManager.instance.playerbikepos.transform.GetChild(MainMenu.CurrentLevel - 1).position,
                GameObject.FindGameObjectWithTag("Complete").transform.position);

            GameManager.instance.checkpoint3.maxValue = distance;
            GameManager.instance.checkpoint2.maxValue = distance;
            GameManager.instance.checkpoint1.maxValue = distance;
            direction.maxValue = distance;
        }
        else if (MainMenu.CurrentLevel < 7)
        {
            Slider direction = GameManager.instance.playerDirection;

            float distance = Vector3.Distance(GameManager.instance.playerbikepos.transform.GetChild(MainMenu.CurrentLevel - 1).position,
                GameObject.FindGameObjectWithTag("Complete").transform.position);

            GameManager.instance.checkpoint2.maxValue = distance;
            GameManager.instance.checkpoint1.maxValue = distance;
            direction.maxValue = distance;
        }

        if (MainMenu.CurrentLevel >= 20)
        {
            Slider direction = GameManager.instance.playerDirection;

            float distance = Vector3.Distance(GameManager.instance.playerbikepos.transform.GetChild(MainMenu.CurrentLevel - 1).position,
                GameObject.FindGameObjectWithTag("Complete").transform.position);
            GameManager.instance.checkpoint5.maxValue = distance;
            GameManager.instance.checkpoint4.maxValue = distance;
            GameManager.instance.checkpoint3.maxValue = distance;
            GameManager.instance.checkpoint2.maxValue = distance;
            GameManager.instance.checkpoint1.maxValue = distance;
            direction.maxValue = distance;
        }
        // Each checkpoint marker sits at the straight-line distance from the spawn point to a
        // child of the level's first child. Child i is used for checkpoint i+1, up to five
        // depending on level.
        GameManager.instance.checkpoint1.value = Vector3.Distance(GameManager.instance.playerbikepos.transform.GetChild(MainMenu.CurrentLevel - 1).position,
            GameManager.instance.levels[MainMenu.CurrentLevel - 1].transform.GetChild(0).GetChild(0).transform.position);
        GameManager.instance.checkpoint2.value = Vector3.Distance(GameManager.instance.playerbikepos.transform.GetChild(MainMenu.CurrentLevel - 1).position,
            GameManager.instance.levels[MainMenu.CurrentLevel - 1].transform.GetChild(0).GetChild(1).transform.position);
        if (MainMenu.CurrentLevel >= 7)
            GameManager.instance.checkpoint3.value = Vector3.Distance(GameManager.instance.playerbikepos.transform.GetChild(MainMenu.CurrentLevel - 1).position,
                GameManager.instance.levels[MainMenu.CurrentLevel - 1].transform.GetChild(0).GetChild(2).transform.position);
        if (MainMenu.CurrentLevel >= 20)
        {
            GameManager.instance.checkpoint3.value = Vector3.Distance(GameManager.instance.playerbikepos.transform.GetChild(MainMenu.CurrentLevel - 1).position,
                GameManager.instance.levels[MainMenu.CurrentLevel - 1].transform.GetChild(0).GetChild(2).transform.position);
            GameManager.instance.checkpoint4.value = Vector3.Distance(GameManager.instance.playerbikepos.transform.GetChild(MainMenu.CurrentLevel - 1).position,
               GameManager.instance.levels[MainMenu.CurrentLevel - 1].transform.GetChild(0).GetChild(3).transform.position);
            GameManager.instance.checkpoint5.value = Vector3.Distance(GameManager.instance.playerbikepos.transform.GetChild(MainMenu.CurrentLevel - 1).position,
                GameManager.instance.levels[MainMenu.CurrentLevel - 1].transform.GetChild(0).GetChild(4).transform.position);
        }


        // Levels 24 and 9 replace the measured marker positions with these fixed slider values.
        if (MainMenu.CurrentLevel == 24)
        {
            GameManager.instance.checkpoint1.value = 120;
        }
        if (MainMenu.CurrentLevel == 9)
        {
            GameManager.instance.checkpoint1.value = 86;
            GameManager.instance.checkpoint2.value = 233;
            GameManager.instance.checkpoint3.value = 437;
        }
        // Records at spawn whether GameManager is respawning the bike.
        if (GameManager.isRespawn)
        {
            is_OverrideControls = true;
        }
        else
        {
            is_OverrideControls = false;
        }
    }

    public Animator mainCameraForSpeed;

    void Update()
    {
        // A crash skips everything below, including progress, input, audio pitch and flip
        // detection.
        if(crashed)
        {
            return;
        }

        // Progress is the slider maximum minus the current distance to the finish. For example,
        // max 500 with the bike 120 away gives 380. The Slider clamps results outside its range.
        if (!BodyTrigger.finish)
        {
            GameManager.instance.playerDirection.value = GameManager.instance.playerDirection.maxValue -
                Vector3.Distance(body.transform.position, GameObject.FindGameObjectWithTag("Complete").transform.position);
        }
        else
        {
            // After finishing, the value eases toward the maximum by 4×deltaTime of the gap each
            // frame.
            GameManager.instance.playerDirection.value = Mathf.LerpUnclamped(GameManager.instance.playerDirection.value,
                GameManager.instance.playerDirection.maxValue, Time.deltaTime * 4);
        }
        // Inputs are re-read every frame, so flags cleared elsewhere, as in EnableBrakeButton, last
        // only until the next Update.
        if (!forMobile)
        {
            if (Input.GetKey(KeyCode.LeftArrow))
            { left = true; }
            else
            { left = false; }

            if (Input.GetKey(KeyCode.RightArrow))
            { right = true; }
            else
            { right = false; }

            if (Input.GetKey(KeyCode.UpArrow))
            { accelerate = true; }
            else
            { accelerate = false; }

            if (Input.GetKey(KeyCode.DownArrow))
            { brake = true; }
            else
            { brake = false; }
        }

        else
        {
            if (GameManager.instance.isleftside)
            { left = true; }

            else
            { left = false; }

            if (GameManager.instance.isRightside)
            { right = true; }

            else
            { right = false; }

            if (GameManager.instance.isThrottleforward)
            { accelerate = true; }

            else
            { accelerate = false; }

            if (GameManager.instance.isBrakebackward)
            { brake = true; }

            else
            { brake = false; }
        }


        if (isControllable)
        {
			// When both left and right are held, both lerps run in order, so the forward lean
			// pulls last. Left leans three times faster while accelerating. Right uses
			// 1.5×leanSpeed while accelerating and a fixed 1.5 otherwise.
			if (left || right)
            {
                if (left)
                {
                    if (accelerate)
                        hips.targetPosition = Vector3.Lerp(hips.targetPosition, leanBackwardTargetPosition, leanSpeed * Time.deltaTime * 3f);
                    else
                        hips.targetPosition = Vector3.Lerp(hips.targetPosition, leanBackwardTargetPosition, leanSpeed * Time.deltaTime);

                }
                if (right)
                {
                    if (accelerate)
                        hips.targetPosition = Vector3.Lerp(hips.targetPosition, leanForwardTargetPosition, leanSpeed * Time.deltaTime * 1.5f);
                    else
                        hips.targetPosition = Vector3.Lerp(hips.targetPosition, leanForwardTargetPosition, 1.5f * Time.deltaTime);
                }

            }
            else if (isAccelerometer)
            {
                    // Tilt beyond ±0.25 picks the forward or backward target; anything smaller
                    // returns to normal. The rate scales with |x|. For example, x = 0.5, leanSpeed
                    // 2 and deltaTime 0.016 give a lerp fraction of 0.064 per frame.
                    hips.targetPosition = Vector3.Lerp(hips.targetPosition,
                        Input.acceleration.x > 0.25f ? leanForwardTargetPosition :
                        Input.acceleration.x < -0.25f ? leanBackwardTargetPosition : leanNormalTargetPosition,
                        leanSpeed * Time.deltaTime * 4f * (Input.acceleration.x < 0 ? -Input.acceleration.x : Input.acceleration.x));
            }
            else
            {
                    // With no lean input and no accelerometer, the hips settle back to normal at
                    // twice leanSpeed.
                    hips.targetPosition = Vector3.Lerp(hips.targetPosition, leanNormalTargetPosition, leanSpeed * Time.deltaTime * 2f);

            }


            if (accelerate)
            {
                if (!exhaust.isPlaying)
                {
                    exhaust.Play();
                }

                // Pitch rises with the square of rear-wheel spin. For example, 40 rad/s with speed
                // 80 gives 1600/80 = 20, times 2×0.016 = 0.64, plus 1 = 1.64. At 80 rad/s the
                // result exceeds 1.8 and clamps.
                pitch = rearWheel.angularVelocity.sqrMagnitude / speed;

                pitch *= (Time.deltaTime * 2);
                pitch = Mathf.Clamp(pitch + 1, 0.5f, 1.8f);

                // Both branches set speedIncrease and clear breakPressed only if speedIncrease is
                // not already set. The catch swallows any Animator exception, so a missing camera
                // Animator never stops the update.
                if(!AnimationSpeedUp.isSpeedUp)
                {
                    try
                    {
                        if(!mainCameraForSpeed.GetBool("speedIncrease"))
                        {
                            mainCameraForSpeed.SetBool("speedIncrease", true);
                            mainCameraForSpeed.SetBool("breakPressed", false);
                        }
                        
                    }
                    catch(System.Exception)
                    {
                    }
                }
                else
                {
                    try
                    {
                        if(!mainCameraForSpeed.GetBool("speedIncrease"))
                        {
                            mainCameraForSpeed.SetBool("speedIncrease", true);
                            mainCameraForSpeed.SetBool("breakPressed", false);
                        }
                    }
                    catch(System.Exception)
                    {
                    }
                }
            }
            else
            {
                // Without throttle, pitch drops here and again at the end of Update, about 4 per
                // second in all, until it reaches 0.5.
                pitch = Mathf.Clamp(pitch - Time.deltaTime * 2f, 0.5f, 1.8f);

                // With no speed-up active, releasing throttle clears speedIncrease. During a
                // speed-up it is kept set.
                if(!AnimationSpeedUp.isSpeedUp)
                {
                    try
                    {
                        if(mainCameraForSpeed.GetBool("speedIncrease"))
                        {
                            mainCameraForSpeed.SetBool("speedIncrease", false);
                        }
                        
                    }
                    catch(System.Exception)
                    {
                    }
                }
                else
                {
                    try
                    {
                        if(!mainCameraForSpeed.GetBool("speedIncrease"))
                        {
                            mainCameraForSpeed.SetBool("speedIncrease", true);

                            mainCameraForSpeed.SetBool("breakPressed", false);
                        }
                        
                    }
                    catch(System.Exception)
                    {
                    }
                }
                exhaust.Stop();
            }
        }

        // eulerAngles.z always lies in 0–360. For example, a rotation passing 215 arms the flag;
        // if it then reaches 330 a back flip is counted, and if it wraps past 360 to 20 a front
        // flip is counted.
        if (body.rotation.eulerAngles.z > 210)
        {
            if (body.rotation.eulerAngles.z < 220)
            {
                flip = true;
            }
        }

        if (body.rotation.eulerAngles.z > 320 && flip)
        {
            // Each flip increments its GameManager counter, swaps which flip object is shown,
            // plays its sound, and fires the shared parent Animator's "play" trigger.
            GameManager.instance.back_flips++;

            frontFlip.SetActive(false);
            backFlip.SetActive(true);
            backFlip.GetComponent<AudioSource>().Play();
            frontFlip.transform.parent.GetComponent<Animator>().SetTrigger("play");
            flip = false;
        }

        else if (body.rotation.eulerAngles.z < 30 && flip)
        {
            GameManager.instance.front_flips++;

            backFlip.SetActive(false);
            frontFlip.SetActive(true);
            frontFlip.GetComponent<AudioSource>().Play();
            frontFlip.transform.parent.GetComponent<Animator>().SetTrigger("play");
            flip = false;
        }


        // This runs every frame that is not crashed, so pitch decays even during throttle, partly
        // offsetting the rise computed above.
        pitch = Mathf.Clamp(pitch - Time.deltaTime * 2f, 0.5f, 1.8f);
        audioSource.pitch = pitch;
    }

    /// <summary>
    /// The front ray reaches 1.5 units but the rear only 0.5, so the front wheel counts as grounded
    /// from farther away. The debug colour uses the flags from the previous step.
    /// </summary>
    public void check_front_wheel_hit()
    {
        if (Physics.Raycast(frontWheel.position, -body.transform.up, out hit, 1.5f))
        {
            Debug.DrawRay(frontWheel.position, -body.transform.up, _is_front_wheel_on_ground && _is_rear_wheel_on_ground ? Color.green : Color.red);
            _is_front_wheel_on_ground = true;
        }
        else
        {
            _is_front_wheel_on_ground = false;
        }
    }

    /// <summary>
    /// FixedUpdate calls this after the front check, so both flags are fresh when inAir is
    /// computed.
    /// </summary>
    public void check_rear_wheel_hit()
    {
        if (Physics.Raycast(rearWheel.position, -body.transform.up, out hit, 0.5f))
        {
            Debug.DrawRay(rearWheel.position, -body.transform.up, _is_front_wheel_on_ground && _is_rear_wheel_on_ground ? Color.green : Color.red);
            _is_rear_wheel_on_ground = true;
        }
        else
        {
            _is_rear_wheel_on_ground = false;
        }
    }
    /// <summary>
    /// Runs from the Invoke in FalseEveryButton. It clears all inputs and makes the brake button
    /// interactable again. At deltaTime 0.016 it turns the body 24% of the way toward z = 5°.
    /// </summary>
    void EnableBrakeButton()
    {
        brake = false;
        accelerate = false;
        left = false;
        right = false;
        GameManager.instance.brakeButton.GetComponent<Button>().interactable = true;
        body.transform.rotation = Quaternion.Lerp(body.transform.rotation, Quaternion.Euler(0f, 0f, 5f), Time.deltaTime * 15.0f);
    }
    /// <summary>
    /// A single lerp step toward z = 5°; the caller must repeat it for the body to settle.
    /// </summary>
    public void stablePoint()
    {
        body.transform.rotation = Quaternion.Lerp(body.transform.rotation, Quaternion.Euler(0f, 0f, 5f), Time.deltaTime * 15.0f);
    }
    /// <summary>
    /// Disables the brake button for 0.5 s until EnableBrakeButton turns it back on.
    /// </summary>
    public void FalseEveryButton()
    {
        brake = false;
        GameManager.instance.brakeButton.GetComponent<Button>().interactable = false;
        accelerate = false;
        // Each call queues its own invoke, so calls within 0.5 s of each other run
        // EnableBrakeButton once per call.
        Invoke("EnableBrakeButton", 0.5f);
    }

    public bool is_OverrideControls;
    /// <summary>
    /// Start clears this. While it is true and no lean input is held, FixedUpdate steers the body
    /// toward z = 5° each step.
    /// </summary>
    public bool is_OverrideControlsLevel9;

    #endregion

    #region Physics Methods

    void FixedUpdate()
    {
        if(crashed)
        {
            return;
        }

        // Inside FixedUpdate, Time.deltaTime returns the fixed step. At 0.02 that makes a lerp
        // fraction of 0.4 per step.
        if (!left && !right  && is_OverrideControlsLevel9)
        {
            body.transform.rotation = Quaternion.Lerp(body.transform.rotation, Quaternion.Euler(0f, 0f, 5f), Time.deltaTime * 20.0f);
        }

        // Both rays must run before inAir and onGround are derived and before any torque branch
        // reads them.
        check_front_wheel_hit();
        check_rear_wheel_hit();
        inAir = !_is_front_wheel_on_ground && !_is_rear_wheel_on_ground;
        onGround = !inAir;

        // Entered when at least one wheel is off the ground. The inner branch handles a single
        // wheel down, and the else branch handles both wheels up.
        if (!_is_front_wheel_on_ground || !_is_rear_wheel_on_ground)
        {
            if (!inAir)
            {
                if (!left && !right)
                {
                    if (!_is_rear_wheel_on_ground && !left)
                    {
                        // The rear wheel is up and z is between 265 (360−85−10) and 360. Positive
                        // torque lifts the nose back. For example, 20×80×0.02 = 32.
                        if (body.transform.eulerAngles.z >= 360 - 85 - 10)
                        {
                            if (body.transform.eulerAngles.z < 360)
                            {
                                body.AddTorque(Vector3.forward * groundedWeightFactor * 80 * Time.fixedDeltaTime);
                            }
                        }
                    }

                        // Wheelie balance applies with the front ray missing and no lean input. z
                        // is banded 0–15, 15–30, 30–55, 55–85 and 85–117; each band eases
                        // wheelieFactor toward its own target and pushes the nose down in proportion,
                        // harder while accelerating. Above 117 the factor only decays toward 0 and
                        // no torque is added.
                        if (!_is_front_wheel_on_ground && !right)
                        {
                            if (body.transform.eulerAngles.z <= 117)
                            {
                                if (body.transform.eulerAngles.z >= 0)
                                {
                                    if (body.transform.eulerAngles.z <= 15)
                                    {
                                        if (body.transform.eulerAngles.z >= 0)
                                        {
                                            // Example: wheelieFactor 0 at fixedDeltaTime 0.02 becomes
                                            // 80 × 0.04 = 3.2. With groundedWeightFactor 20 and
                                            // throttle held, torque is −20 × 3.2 × 1.1 × 0.02 ≈
                                            // −1.41.
                                            wheelieFactor = Mathf.Lerp(wheelieFactor, 80, Time.fixedDeltaTime * 2);

                                            body.AddTorque(Vector3.forward * -groundedWeightFactor * wheelieFactor * (accelerate ? 1.1f : 1f) * Time.fixedDeltaTime);
                                        }
                                    }
                                    else if (body.transform.eulerAngles.z < 30)
                                    {
                                        if (body.transform.eulerAngles.z >= 15)
                                        {
                                            wheelieFactor = Mathf.Lerp(wheelieFactor, 80, Time.fixedDeltaTime * 3);
                                            body.AddTorque(Vector3.forward * -groundedWeightFactor * wheelieFactor * (accelerate ? 1.2f : 1f) * Time.fixedDeltaTime);
                                        }
                                    }
                                    else if (body.transform.eulerAngles.z < 55)
                                    {
                                        if (body.transform.eulerAngles.z >= 30)
                                        {
                                            // This band's target of 10 is far below its
                                            // neighbours, so the nose-down push weakens between
                                            // 30° and 55°.
                                            wheelieFactor = Mathf.Lerp(wheelieFactor, 10, Time.fixedDeltaTime * 4);
                                            body.AddTorque(Vector3.forward * -groundedWeightFactor * wheelieFactor * (accelerate ? 1.35f : 1f) * Time.fixedDeltaTime);
                                        }
                                    }
                                    else if (body.transform.eulerAngles.z < 85)
                                    {
                                        if (body.transform.eulerAngles.z >= 55)
                                        {
                                            wheelieFactor = Mathf.Lerp(wheelieFactor, 90, Time.fixedDeltaTime * 5.1f);
                                            body.AddTorque(Vector3.forward * -groundedWeightFactor * wheelieFactor * (accelerate ? 1.5f : 1f) * Time.fixedDeltaTime);
                                        }
                                    }
                                    else if (body.transform.eulerAngles.z <= 117)
                                    {
                                        if (body.transform.eulerAngles.z >= 85)
                                        {
                                            wheelieFactor = Mathf.Lerp(wheelieFactor, 100, Time.fixedDeltaTime * 4.9f);
                                            body.AddTorque(Vector3.forward * -groundedWeightFactor * wheelieFactor * (accelerate ? 2 : 1f) * Time.fixedDeltaTime);
                                        }
                                    }
                                }
                            }
                            else
                            {
                            // Above 117° the factor only decays, at a rate equal to
                            // fixedDeltaTime, so it is near its old value if the bike swings back
                            // into range.
                            wheelieFactor = Mathf.Lerp(wheelieFactor, 0, Time.fixedDeltaTime);
                            }
                        }
                        
                }
            }
            else
            {
                // Both wheels are up and there is no lean input. Nose-up angles of 0–30° get
                // strong downward torque, for example 20×15×35×0.02 = 210. Nose-down angles of
                // 300–360° get 20×35×0.02 = 14 the other way. Angles between 30 and 300 get
                // nothing.
                if (!left && !right)
                {
                    if (body.transform.eulerAngles.z <= 30)
                    {
                        if (body.transform.eulerAngles.z >= 0)
                        {
                            body.AddTorque(Vector3.forward * -groundedWeightFactor * wheelieStrength * 35 * Time.fixedDeltaTime);
                        }
                    }
                    else if (body.transform.eulerAngles.z <= 360)
                    {
                        if (body.transform.eulerAngles.z >= 360 - 60)
                        {
                            body.AddTorque(Vector3.forward * groundedWeightFactor * 35 * Time.fixedDeltaTime);
                        }
                    }
                }
            }
        }

        if (isControllable)
        {
            if (accelerate)
            {
                rearWheel.freezeRotation = false;
                // VelocityChange ignores mass. With speed 80 and boost 1, each step adds 1.6 rad/s
                // of rear spin, up to the cap set in Start.
                rearWheel.AddTorque(new Vector3(0, 0, -speed *(boost) * Time.fixedDeltaTime), ForceMode.VelocityChange);
            }
            if (brake)
            {
                // Freezing rotation locks the rear wheel while brake is held. The else branch
                // releases it the next step brake is up.
                rearWheel.freezeRotation = true;

                // Outside a speed-up, braking turns a pending breakPressed back into
                // speedIncrease. The second block then makes sure speedIncrease is set in either
                // case.
                if (!AnimationSpeedUp.isSpeedUp)
                {
                    try
                    {
                        if (mainCameraForSpeed.GetBool("breakPressed"))
                        {
                            mainCameraForSpeed.SetBool("speedIncrease", true);
                            mainCameraForSpeed.SetBool("breakPressed", false);
                        }
                        
                    }
                    catch(System.Exception)
                    {
                    }
                }
                try
                {
                    if (!mainCameraForSpeed.GetBool("speedIncrease"))
                    {
                        mainCameraForSpeed.SetBool("speedIncrease", true);
                        mainCameraForSpeed.SetBool("breakPressed", false);
                    }

                }
                catch (System.Exception)
                {
                }
            }

            else
            {
                rearWheel.freezeRotation = false;
				
                    // Outside a speed-up, releasing brake only clears breakPressed. During a
                    // speed-up, speedIncrease stays on.
                    if(!AnimationSpeedUp.isSpeedUp)
                    {
                    try
                    {
                        if (mainCameraForSpeed.GetBool("breakPressed"))
                        {
                            mainCameraForSpeed.SetBool("breakPressed", false);
                        }
                        
                    }
                    catch(System.Exception)
                    {
                    }
                }
                else
                    {
                    try
                    {
                        if (!mainCameraForSpeed.GetBool("speedIncrease"))
                        {
                            mainCameraForSpeed.SetBool("speedIncrease", true);
                            mainCameraForSpeed.SetBool("breakPressed", false);
                        }

                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

            // Unlike the lean in Update, left wins here when both are held. Ground torque is
            // 20×100×0.02 = 40; air torque is 150×95×0.02 = 285.
            if (left)
            {
                if (!inAir)
                {
                    body.AddTorque(Vector3.forward * groundedWeightFactor * 100f * Time.fixedDeltaTime);
                }
                else
                {
                    body.AddTorque(Vector3.forward * inAirRotationSpeed * 95f * Time.fixedDeltaTime);
                }
            }

            else if (right)
            {
                if (!inAir)
                {
					// On the ground, right spins the front wheel by 0.12 rad/s per step and pushes
					// the nose down with 20×15×85×0.02 = 510.
					frontWheel.AddTorque(new Vector3(0f, 0f,6f* Time.fixedDeltaTime), ForceMode.VelocityChange);
                    body.AddTorque(Vector3.forward *- groundedWeightFactor * wheelieStrength * 85 * Time.fixedDeltaTime);
                }
                else
                {
                    body.AddTorque(Vector3.forward * -inAirRotationSpeed * 95f * Time.fixedDeltaTime);
                }
            }

            else if(isAccelerometer)
            {
                if (!inAir)
                {
                    // Only backward tilt drives the front wheel. Body torque follows x both ways;
                    // for example, x = −0.5 gives +300.
                    if (Input.acceleration.x < 0 )
                    {
                        frontWheel.AddTorque(new Vector3(0f, 0f, Input.acceleration.x * 20 * Time.fixedDeltaTime), ForceMode.VelocityChange);
                    }

                        body.AddTorque(new Vector3(0f, 0f, Input.acceleration.x) * -groundedWeightFactor * wheelieStrength * 50 * Time.fixedDeltaTime*2);
                }

                else
                {
                    body.AddTorque(new Vector3(0f, 0f, Input.acceleration.x) * -inAirRotationSpeed *120* Time.fixedDeltaTime*2);

                    // This clears spin carried from earlier steps. The torque just added acts in
                    // the coming simulation step, so in-air rotation follows the current tilt
                    // instead of accumulating.
                    body.angularVelocity = Vector3.zero;
                }

            }
        }
    }

    #endregion
    /// <summary>
    /// Stops the exhaust and deactivates its GameObject together.
    /// </summary>
    public void OnFailAndCompleteHideExaust()
    {
        exhaust.Stop();
        exhaust.gameObject.SetActive(false);

    }
    public void LateUpdate()
    {
        // Runs every frame, crashed or not, after Update. Spin built by torque does not carry into
        // the next frame.
        body.angularVelocity = Vector3.zero;
    }

    public void currentControl()
    {
        // A stored 0, or a missing key (which returns 0), selects the buttons. Any other value
        // selects the accelerometer and hides the left/right button.
        isAccelerometer = PlayerPrefs.GetInt("control") == 0 ? false : true;
        GameManager.instance.leftRightButton.gameObject.SetActive(!isAccelerometer);
    }
}

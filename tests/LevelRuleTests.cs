// The rules a level rests on, played from the start's scenes.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static LevelTests;

public class LevelRuleTests
{
	/// <summary>
	/// The rows fit a three-star time of 60 s, so the two-star limit is 60 × 1.175 = 70.5 s: 30 s
	/// earns 3 stars, 65 s earns 2 and 75 s earns 1. The needed text shows the next limit in whole
	/// seconds, so 70.5 appears as 01 : 10.
	/// </summary>
	[Theory]
	[InlineData(30, 3, "")]
	[InlineData(65, 2, "Time for 3 Stars: 01 : 00")]
	[InlineData(75, 1, "Time for 2 Stars: 01 : 10")]
	public void StarsGoByTimeTheTwoStarLimitIsTheThreeStarTimePlus17AndAHalfPercent(int seconds, int stars, string needed)
	{
		Play.Level(1);
		// Holding the throttle from the start also starts the clock, so the wait is the level time
		// when Finish runs.
		Play.Run("hold Throttle", "wait " + seconds, Finish, "wait 6");
		Assert.Equal(stars, PlayerPrefs.GetInt("Star1"));
		Assert.Equal(needed, Gm.starTextNeededText.text);
		Assert.Equal(stars, Gm.cashDoublerEnablerObjects.Count(s => s.activeSelf));
	}

	[Fact]
	public void CoinCountUpAddsFlipsAndStarsAndSavesTheTotalOnce()
	{
		Play.Level(2);
		// The moves turn the body 215 → 330, then 215 → 10, which counts one back flip and one
		// front flip.
		Play.Run("move Bike0(Clone) 0 10 0 215", "move Bike0(Clone) 0 10 0 330", "move Bike0(Clone) 0 10 0 215", "move Bike0(Clone) 0 10 0 10", Finish, "wait 8");
		// Eight seconds after Finish the count-up is still running and nothing is saved; by 12 s
		// the whole 5450 is saved at once, and the doubled offer is 2 × 5450 = 10900.
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		Play.Run("wait 4");
		Assert.Equal("5450", Gm.totalText.text);
		Assert.Equal(5450, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("10900", Gm.doubleCoinText.text);
	}

	/// <summary>
	/// Level 5 gives 5 × 700 = 3500 and level 21 gives 21 × 700 = 14700, but level 1 shows 500, not
	/// 700; the price is already set as soon as the level loads.
	/// </summary>
	[Theory]
	[InlineData(1, "500")]
	[InlineData(5, "3500")]
	[InlineData(21, "14700")]
	public void RevivePriceIsTheLevelTimes700AndFlat500OnLevel1(int level, string price)
	{
		Play.Level(level);
		Assert.Equal(price, Gm.UseCoinsText.text);
	}

	/// <summary>
	/// Moving to x 50 passes a checkpoint. The first failure offers the video revive without the
	/// skip; the second shows the skip, and only level 5 keeps the video button as well.
	/// </summary>
	[Theory]
	[InlineData(5, "click SkipLevelVideo")]
	[InlineData(12, "click SkipRevive")]
	public void AfterACheckpointTwoRevivesAreOfferedTheSecondAsSkipOnLevels10_12_13_17(int level, string skip)
	{
		Play.Level(level);
		Play.Run("move Bike0(Clone) 50 0 0", "wait 0.1", Crash, "wait 4.5");
		Assert.True(Gm.watchVideoButton.activeInHierarchy);
		Assert.False(Gm.SkipLevelRewardedButton.activeSelf);
		Play.Run("click WatchVideoRevive", "wait 0.5", Crash, "wait 4.5");
		Assert.True(Gm.revivePanal.activeInHierarchy);
		Assert.Equal(level == 5, Gm.watchVideoButton.activeSelf);
		Assert.True(Gm.SkipLevelRewardedButton.activeSelf);
		// Skipping saves Levels as the skipped level, moves on to the next one and logs a
		// level_skip event naming it.
		Play.Run(skip, "wait 0.3");
		Assert.Equal(level, PlayerPrefs.GetInt("Levels"));
		Assert.Equal(level + 1, MainMenu.CurrentLevel);
		Assert.Contains("analytics level_skip level_index=" + level, Engine.Events);
	}

	[Fact]
	public void WithoutACheckpointEverySecondFailureShowsTheSnapshot()
	{
		Play.Level(5);
		bool[] snaps = new bool[3];
		for (int i = 0; i < 3; i++)
		{
			// Each crash is checked at 1.6 s for the snapshot and again 2.5 s later for the failed
			// panel's first child, then retried, so three failures give false, true, false.
			Play.Run(Crash, "wait 1.6");
			snaps[i] = Gm.AskPermissionPanel.activeInHierarchy;
			Play.Run("wait 2.5");
			Assert.True(Gm.LevelFailedPanel.transform.GetChild(0).gameObject.activeInHierarchy);
			Play.Run("click FailRetry", "wait 0.5");
		}
		Assert.Equal(new[] { false, true, false }, snaps);
	}

	[Fact]
	public void FromLevel20ThreeFreeRevivesFollowACheckpointThenThePaidOffer()
	{
		Play.Level(21);
		Play.Run("move Bike0(Clone) 50 0 0", "wait 0.1");
		for (int i = 0; i < 3; i++)
		{
			// On level 21 the failed panel comes after 1.5 s, not 4.5 s as on level 5. Its sixth
			// child offers a free revive three times, then is hidden in favour of the paid revive
			// panel.
			Play.Run(Crash, "wait 1.5");
			Assert.True(Gm.LevelFailedPanel.transform.GetChild(5).gameObject.activeInHierarchy);
			Play.Run("click FreeRevive", "wait 0.1");
		}
		Play.Run(Crash, "wait 1.5");
		Assert.False(Gm.LevelFailedPanel.transform.GetChild(5).gameObject.activeSelf);
		Assert.True(Gm.revivePanal.activeSelf);
	}

	[Theory]
	[InlineData(5, "wait 4.5", "click WatchVideoRevive", 100f)]
	[InlineData(21, "wait 1.5", "click FreeRevive", 102f)]
	public void ReviveRespawnsAtTheLastCheckpointPushed2FromLevel21WithOneStarLessAndItsMarkersLit(int level, string wait, string revive, float x)
	{
		Play.Level(level);
		// Crashing after the checkpoint at x 100 respawns the bike there on level 5 and at 100 + 2
		// = 102 on level 21, with the stars down to 2.
		Play.Run("move Bike0(Clone) 100 0 0", "wait 0.1", Crash, wait, revive, "wait 0.3");
		Assert.Equal(new Vector3(x, 0f, 0f), Gm.playerBike.transform.position);
		Assert.Equal(2, GameManager.star);
		Assert.True(Gm.HUDPanel.activeSelf);
		Assert.Equal(Color.green, Marker(Gm.checkpoint1));
		Assert.Equal(Color.green, Marker(Gm.checkpoint2));
		Assert.Equal(Color.white, Marker(Gm.checkpoint3));
		// The gate is the second child of the level clone's first child. It is lit green in both
		// rows, but its collider stays on only below level 20.
		Transform gate = GameObject.Find("Level" + level + "(Clone)").transform.GetChild(0).GetChild(1);
		Assert.Equal(Color.green, gate.GetComponent<MeshRenderer>().material.color);
		Assert.Equal(level < 20, gate.GetComponent<BoxCollider>().enabled);
	}

	/// <summary>
	/// No row gets a prompt: level 9 is already rated, and levels 4 and 12 are not 3, 6 or 9, so
	/// the level-complete panel shows directly.
	/// </summary>
	[Theory]
	[InlineData(9, 1)]
	[InlineData(4, 0)]
	[InlineData(12, 0)]
	public void RatePromptComesOnlyOnLevels3_6_9UntilRated(int level, int rated)
	{
		Play.Level(level, ("RateusDone", rated));
		Play.Run(Finish, "wait 3.5");
		Assert.False(Gm.rateUsPanelShow.activeSelf);
		Assert.True(Gm.LevelCompletepanel.activeSelf);
	}

	/// <summary>
	/// Only the first row prompts; each other row changes one of its conditions: level 8, Bike1
	/// owned, or 10000 coins.
	/// </summary>
	[Theory]
	[InlineData(10, 40000, 0, true)]
	[InlineData(8, 40000, 0, false)]
	[InlineData(10, 40000, 1, false)]
	[InlineData(10, 10000, 0, false)]
	public void PurchasePromptAt45000CoinsFromLevel10WithoutBike1(int level, int coins, int bike1, bool prompt)
	{
		Play.Level(level, ("Coins", coins), ("Bike1", bike1));
		Play.Run(Finish, "wait 12");
		Assert.Equal(prompt, Gm.ForceFullyPurchase.activeSelf);
	}

	[Fact]
	public void ReplayingAnEarlierLevelKeepsTheProgress()
	{
		Play.Level(4, ("Levels", 10));
		Play.Run(Finish, "wait 3.5");
		Assert.Equal(10, PlayerPrefs.GetInt("Levels"));
	}

	[Theory]
	[InlineData(5, 6)]
	[InlineData(24, 24)]
	public void NextLoadsTheFollowingLevelOrAfterLevel23TheClosingPanel(int level, int then)
	{
		Play.Level(level);
		Play.Run(Finish, "wait 12", "click Next", "wait 0.1");
		Assert.Equal(then, MainMenu.CurrentLevel);
		Assert.Equal(level == 24, Gm.staticAdComp.activeSelf);
	}

	[Theory]
	[InlineData(330, 1, 0)]
	[InlineData(10, 0, 1)]
	[InlineData(100, 0, 0)]
	public void AFlipCountsWhenTheBodyTurnsOnFromBetween210And220(int angle, int back, int front)
	{
		Play.Level(5);
		// The first move turns the body to 215, between 210 and 220. Going on to 330 counts a back
		// flip, to 10 a front flip, and to 100 neither.
		Play.Run("move Bike0(Clone) 20 10 0 215", "move Bike0(Clone) 20 10 0 " + angle);
		Assert.Equal(back, Gm.back_flips);
		Assert.Equal(front, Gm.front_flips);
		Assert.Equal(back == 1, Gm.backFlip.activeSelf);
		Assert.Equal(front == 1, Gm.frontFlip.activeSelf);
	}

	[Fact]
	public void TheClockStartsOnTheFirstThrottle()
	{
		Play.Level(5);
		Play.Run("wait 2");
		Assert.Equal("00 : 00", Gm.currentTimeText.text);
		Play.Run("hold Throttle", "release Throttle", "wait 2");
		Assert.Equal("00 : 02", Gm.currentTimeText.text);
	}

	[Theory]
	[InlineData(0f, 100f)]
	[InlineData(10f, 0f)]
	public void JumpPushesTheBodyUpOnlyOnTheGround(float height, float up)
	{
		Play.Level(5);
		// At height 0 the rider is on the ground, so Jump sets the upward speed to 100; at height
		// 10 the speed stays 0.
		Play.Run("move Bike0(Clone) 20 " + height + " 0", "wait 0.1", "click Jump");
		Assert.Equal(up, Bike.body.velocity.y, 3);
	}

	[Fact]
	public void TiltControlLeansWithThePhone()
	{
		Play.Level(5, ("control", 1));
		Play.Run("tilt 0.8", "wait 0.5");
		Assert.True(Bike.hips.targetPosition.x > 0.2f);
		Play.Run("tilt -0.8", "wait 0.5");
		Assert.True(Bike.hips.targetPosition.x < -0.2f);
	}

	[Fact]
	public void TheProgressBarFollowsTheBike()
	{
		Play.Level(5);
		Play.Run("move Bike0(Clone) 120 0 0");
		Assert.Equal(120f, Gm.playerDirection.value, 1);
		Play.Run("move Bike0(Clone) 250 0 0");
		Assert.Equal(250f, Gm.playerDirection.value, 1);
	}

	/// <summary>
	/// Reaching x 10 on level 2 or 7 stops time and disables pause; only the named input, throttle
	/// or brake, restarts time and hides the prompt.
	/// </summary>
	[Theory]
	[InlineData(2, "hold Throttle")]
	[InlineData(7, "hold Brake")]
	public void ATutorialTriggerFreezesTimeUntilItsInput(int level, string input)
	{
		Play.Level(level);
		GameObject prompt = level == 2 ? Gm.trainingLevelThreee : Gm.brakeTrainingLevelSeven;
		Play.Run("move Bike0(Clone) 10 0 0", "wait 0.1");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(prompt.activeSelf);
		Assert.False(Gm.pauseButton.GetComponent<Button>().interactable);
		Play.Run(input);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(prompt.activeSelf);
	}

	[Fact]
	public void Level3InAirTutorialTeachesABackFlipThenAFrontFlip()
	{
		Play.Level(3);
		Play.Run("move Bike0(Clone) 10 0 0", "wait 0.1");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Gm.inAirTrainingLevelFour.activeSelf);
		// Left with 215 → 330 is the back flip, after which time stays stopped for the Right
		// prompt; Right with 215 → 10 is the front flip that restarts time.
		Play.Run("hold Left", "move Bike0(Clone) 15 10 0 215", "move Bike0(Clone) 15 10 0 330", "wait 0.1");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Gm.inAirTrainingRightButtonLevelFour.activeSelf);
		Play.Run("hold Right", "move Bike0(Clone) 15 10 0 215", "move Bike0(Clone) 15 10 0 10", "release Right");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Gm.inAirTrainingRightButtonLevelFour.activeSelf);
		Assert.True(Gm.throttleButton.GetComponent<Button>().interactable);
	}

	[Fact]
	public void Level8BrakeZoneStopsTheRearWheel()
	{
		Play.Level(8);
		Play.Run("hold Throttle", "wait 1", "release Throttle", "move Bike0(Clone) 10 0 0", "wait 0.1");
		Assert.Equal(Vector3.zero, Bike.rearWheel.angularVelocity);
	}

	[Fact]
	public void Level11ControlEventsAndTheTutorialObjectsEvent()
	{
		Play.Level(11);
		Play.Run("call GameManager DisableControlLevel11");
		Assert.False(Gm.HUDPanel.activeSelf);
		Assert.Equal(50f, Bike.body.mass);
		Play.Run("call GameManager EnaableControlLevel11");
		Assert.True(Gm.HUDPanel.activeSelf);
		Assert.Equal(2f, Bike.body.mass);
		Play.Run("call GameManager GameManagerTutorialEnable");
		Assert.All(Gm.objects, o => Assert.True(o.activeSelf));
		Assert.True(Gm.objects[0].transform.parent.GetComponent<Animator>().enabled);
	}
	// Track objects: the rider's trigger (body + 1.5) in the row of objects at y 20, one every 10 units.
	static string At(int x) => "move Bike0(Clone) " + x + " 18.5 0";

	[Theory]
	[InlineData(30, 0.5f, 1f)]
	[InlineData(40, 0f, 1f)]
	[InlineData(50, -0.5f, 1f)]
	[InlineData(60, -1.5f, 0f)]
	[InlineData(70, 1.5f, 0f)]
	[InlineData(80, 0f, -1.5f)]
	public void WindZonesPushTheBodyEachFixedStepInside(int x, float dx, float dy)
	{
		Play.Level(5);
		Play.Run(At(x), "wait 0.2");
		Vector3 step = new Vector3(dx, dy, 0f), v = Bike.body.velocity;
		// Dividing the velocity's dot product with one push by that push's squared length counts
		// the pushes: at x 60, a velocity of (-15, 0, 0) gives 22.5 / 2.25 = 10. The velocity must
		// be exactly that many pushes, at least 5, with nothing else changing it.
		float steps = Mathf.Round(Vector3.Dot(v, step) / step.sqrMagnitude);
		Assert.True(steps >= 5f && v == step * steps, v.ToString());
	}

	[Fact]
	public void TubesTurnSeeThroughWhileTheRiderIsInside()
	{
		Play.Level(5);
		MeshRenderer tube = GameObject.Find("Tube").GetComponent<MeshRenderer>();
		Play.Run(At(90), "wait 0.1");
		// Inside the tube at x 90 the renderer shares the transparent material itself. After
		// leaving, the restored material's name ends in (Instance), the name Renderer.material
		// gives the copy it makes on first read.
		Assert.Same(Gm.tubeTransparent, tube.sharedMaterial);
		Play.Run(At(0), "wait 0.1");
		Assert.Equal("TubeOpaque (Instance)", tube.sharedMaterial.name);
	}

	[Fact]
	public void BladesSpinWithACameraShakeAndTheBackBladeStopsAtItsZone()
	{
		Play.Level(5);
		Rigidbody back = GameObject.Find("Blade3").GetComponent<Rigidbody>();
		Vector3 rest = Gm.cam.transform.localPosition;
		// At x 100 Blade1, Blade2 and Blade3 spin and the camera leaves its rest position; the
		// zone at 110 stops Blade3 and the one at 120 starts Blade4.
		Play.Run(At(100), "wait 0.2");
		Assert.True(GameObject.Find("Blade1").GetComponent<Rigidbody>().angularVelocity.z < 0f);
		Assert.True(GameObject.Find("Blade2").GetComponent<Rigidbody>().angularVelocity.x < 0f);
		Assert.NotEqual(rest, Gm.cam.transform.localPosition);
		Assert.True(back.angularVelocity.z > 0f);
		Play.Run(At(110), "wait 0.1");
		Assert.Equal(Vector3.zero, back.angularVelocity);
		Play.Run(At(120), "wait 0.1");
		Assert.True(GameObject.Find("Blade4").GetComponent<Rigidbody>().angularVelocity.z < 0f);
	}

	[Theory]
	[InlineData(130, "Spinner")]
	[InlineData(150, "Spikes")]
	[InlineData(160, "AnimatorZone")]
	[InlineData(170, "Helicopter")]
	public void AnimatedObjectsStartWhenTheRiderReachesThem(int x, string name)
	{
		Play.Level(5);
		Animator animator = GameObject.Find(name).GetComponent<Animator>();
		Assert.False(animator.enabled);
		Play.Run(At(x), "wait 0.1");
		Assert.True(animator.enabled);
	}

	[Fact]
	public void StonesFallAndPropsBreakAway()
	{
		Play.Level(5);
		GameObject stones = GameObject.Find("Stones"), prop = GameObject.Find("Prop");
		Play.Run(At(140), "wait 0.1");
		Assert.Equal(new Vector3(0f, -10f, 0f), stones.GetComponent<Rigidbody>().velocity);
		Assert.False(stones.GetComponent<BoxCollider>().enabled);
		Play.Run(At(180), "wait 0.1");
		Assert.Equal(new Vector3(100f, 0f, 0f), prop.GetComponent<Rigidbody>().velocity);
		Play.Run("wait 5");
		// Comparing with == rather than Assert.Null lets a destroyed object count as null, since
		// the prop variable still holds the reference.
		Assert.True(prop == null);
	}

	[Fact]
	public void CameraZoneSetsTheCameraAnimatorWhileInside()
	{
		Play.Level(5);
		Animator camera = Gm.mainCamera.GetComponent<Animator>();
		Play.Run(At(190), "wait 0.1");
		Assert.True(camera.GetBool("cam"));
		Assert.Equal(0f, camera.GetLayerWeight(1));
		Play.Run(At(0), "wait 0.1");
		Assert.False(camera.GetBool("cam"));
	}

	[Theory]
	[InlineData(200, 7.91f, 4f)]
	[InlineData(210, 12.19f, 3f)]
	public void ZoomZonesMoveTheFollowingCamera(int x, float distance, float height)
	{
		Play.Level(5);
		SmoothFollow follow = Gm.mainCamera.GetComponent<SmoothFollow>();
		Play.Run(At(x), "wait 2");
		Assert.Equal(distance, follow.distance, 2);
		Assert.Equal(height, follow.height);
	}

	[Fact]
	public void SignsHidePassThroughAndSpeedUpZonesLetTheRiderOnSelfRemovingGoUnknownCrash()
	{
		Play.Level(5);
		GameObject sign = GameObject.Find("HiddenSign");
		Play.Run(At(220), "wait 0.1");
		Assert.False(sign.activeSelf);
		Play.Run(At(240), "wait 0.1");
		Assert.False(GameObject.Find("PassThrough").GetComponent<BoxCollider>().enabled);
		Play.Run(At(250), "wait 0.1");
		Assert.True(AnimationSpeedUp.isSpeedUp);
		// Back at x 0, five seconds end the speed-up and remove SelfRemoving. Crashed is still
		// false, so the crash at x 260 comes from that zone alone.
		Play.Run(At(0), "wait 5");
		Assert.False(AnimationSpeedUp.isSpeedUp);
		Assert.False(Motorcycle_Controller.crashed);
		Assert.Null(GameObject.Find("SelfRemoving"));
		Play.Run(At(260), "wait 0.1");
		Assert.True(Motorcycle_Controller.crashed);
	}

	[Fact]
	public void Level21SeeSawIsReleasedByItsTrigger()
	{
		Play.Level(21);
		Rigidbody seeSaw = GameObject.Find("SeeSaw").GetComponent<Rigidbody>();
		Assert.True(seeSaw.isKinematic);
		Play.Run("move Bike0(Clone) 10 0 0", "wait 0.1");
		Assert.False(seeSaw.isKinematic);
	}
}

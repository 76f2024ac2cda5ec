// The level scene, played from the start's scenes as a player plays it.
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts through Play.Level, which resets the game's statics and saves progress up to
/// the level before, so no test depends on another. Assertions read the live scene through
/// GameManager.instance and Motorcycle_Controller.instance, and the logged events through
/// Engine.Events.
/// </summary>
public class LevelTests
{
	// The bike laid on its side past checkpoint 1's x: the rider and the body trigger touch the ground.
	internal const string Crash = "move Bike0(Clone) 60 0 0 90";
	/// <summary>
	/// The bike moved upright to x 300. The tests for levels 4 and 6 expect this to cross the
	/// finish line.
	/// </summary>
	internal const string Finish = "move Bike0(Clone) 300 0 0 0";
	internal static GameManager Gm => GameManager.instance;
	internal static Motorcycle_Controller Bike => Motorcycle_Controller.instance;
	/// <summary>
	/// A checkpoint slider's marker colour is the Image on the first child of the slider's third
	/// child. The checkpoint test expects white before the checkpoint is passed and green after.
	/// </summary>
	internal static Color Marker(Slider s) => s.transform.GetChild(2).GetChild(0).GetComponent<Image>().color;

	[Fact]
	public void LevelStartsWithTheChosenBikeItsMarkersSkyRevivePriceAndRemoveAdsOffer()
	{
		// Level 9 with BikeModels and Bike1 saved as 1 spawns Bike1 instead of Bike0, placed at
		// the child of playerbikepos with index 8.
		Play.Level(9, ("BikeModels", 1), ("Bike1", 1));
		Assert.NotNull(GameObject.Find("Level9(Clone)"));
		Assert.Equal(Gm.playerbikepos.transform.GetChild(8).position, GameObject.Find("Bike1(Clone)").transform.position);
		// For level 9 the third checkpoint marker is shown and the fourth is hidden.
		Assert.True(Gm.checkpoint3.gameObject.activeSelf);
		Assert.False(Gm.checkpoint4.gameObject.activeSelf);
		Assert.Same(Gm.SkyBoxNew, RenderSettings.skybox);
		Assert.Equal("6300", Gm.UseCoinsText.text);
		// The remove-ads offer appears only after a delay, so 1.5 seconds pass first; while it is
		// up the HUD is hidden.
		Play.Run("wait 1.5");
		Assert.True(Gm.removeAdPanalAfterSucess.activeSelf);
		Assert.False(Gm.HUDPanel.activeSelf);
	}

	[Fact]
	public void ThrottleSpinsTheRearWheelBrakeFreezesItLeftLeansBack()
	{
		Play.Level(5);
		Play.Run("hold Throttle", "wait 1");
		// After one second of throttle the rear wheel's angular velocity about z must be -80,
		// checked to two decimals. The engine pitch must be above 1.5 and the exhaust must be
		// playing.
		Assert.Equal(-80f, Bike.rearWheel.angularVelocity.z, 2);
		Assert.True(Bike.audioSource.pitch > 1.5f);
		Assert.True(Bike.exhaust.isPlaying);
		// Within 0.1 s the brake freezes the rear wheel's rotation and stops the exhaust.
		Play.Run("release Throttle", "hold Brake", "wait 0.1");
		Assert.True(Bike.rearWheel.freezeRotation);
		Assert.False(Bike.exhaust.isPlaying);
		Play.Run("release Brake", "hold Left", "wait 0.5");
		// Leaning left moves the hips joint's target below -0.1 on x.
		Assert.True(Bike.hips.targetPosition.x < -0.1f);
	}

	[Fact]
	public void PassingACheckpointLightsItKeepsTheRespawnPointAndReports()
	{
		Play.Level(8);
		// x 100 is past the first two checkpoints but not the third, so markers 1 and 2 turn green
		// and marker 3 stays white.
		Play.Run("move Bike0(Clone) 100 0 0", "wait 0.1");
		Transform gates = GameObject.Find("Level8(Clone)").transform.GetChild(0);
		// The second gate under the level's first child turns green as well.
		Assert.Equal(Color.green, gates.GetChild(1).GetComponent<MeshRenderer>().material.color);
		Assert.Equal(Color.green, Marker(Gm.checkpoint1));
		Assert.Equal(Color.green, Marker(Gm.checkpoint2));
		Assert.Equal(Color.white, Marker(Gm.checkpoint3));
		// The respawn point is exactly (100, 0, 0), kept in a static field.
		Assert.Equal(new Vector3(100f, 0f, 0f), GameManager.lastPointPosition);
		Assert.Contains("analytics checkpoint_V29_2 level_index=8", Engine.Events);
		Assert.True(Gm.chechkpointsound.isPlaying);
	}

	[Fact]
	public void TheRiderOnTheGroundCrashesAndTheLevelFails()
	{
		Play.Level(5);
		// After the crash the crashed flag is set, the controller's hips reference is cleared, the
		// HUD hides and the bone-crack sound plays.
		Play.Run(Crash, "wait 0.1");
		Assert.True(Motorcycle_Controller.crashed);
		Assert.True(Bike.hips == null);
		Assert.False(Gm.HUDPanel.activeSelf);
		Assert.True(Bike.GetComponentInChildren<BodyTrigger>().bonesCrackSC.isPlaying);
		// The failed panel's first child shows only after a further 2.5 s.
		Play.Run("wait 2.5");
		Assert.True(Gm.LevelFailedPanel.transform.GetChild(0).gameObject.activeInHierarchy);
		Assert.Contains("analytics level_fail level_index=5", Engine.Events);
	}

	[Theory]
	[InlineData(5000, true)]
	[InlineData(3499, false)]
	public void ReviveWithCoinsRespawnsAtTheCheckpointOrSaysTooFew(int coins, bool enough)
	{
		Play.Level(5, ("Coins", coins));
		// Reaching x 50 records the respawn point; the crash then happens at x 60, and the
		// UseCoins button is clicked 4.5 s later.
		Play.Run("move Bike0(Clone) 50 0 0", "wait 0.1", Crash, "wait 4.5", "click UseCoins", "wait 0.1");
		// The revive costs 3500. With 5000 coins, 1500 remain and the bike returns to x 50. With
		// 3499, one coin short, the coins stay, the not-enough notice shows and the bike stays at
		// x 60.
		Assert.Equal(enough ? coins - 3500 : coins, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(!enough, Gm.NotEnoughCoins.activeSelf);
		Assert.Equal(enough ? new Vector3(50f, 0f, 0f) : new Vector3(60f, 0f, 0f), Gm.playerBike.transform.position);
	}

	[Fact]
	public void ReviveByVideoShowsTheVideoThenRespawnsAtTheCheckpointOrSaysNotAvailable()
	{
		Play.Level(5);
		Play.Run("move Bike0(Clone) 50 0 0", "wait 0.1", Crash, "wait 4.5", "click WatchVideoRevive", "wait 0.3");
		// A video revive logs a Unity Ads rewarded video and puts the bike back at the x 50
		// respawn point.
		Assert.Contains("unity ad shown rewardedVideo", Engine.Events);
		Assert.Equal(new Vector3(50f, 0f, 0f), Gm.playerBike.transform.position);
		// With both the Unity Ads and the AdMob rewarded video unavailable, the next revive shows
		// the not-available notice and the bike stays at x 60.
		Advertisement.available = false;
		RewardBasedVideoAd.available = false;
		Play.Run(Crash, "wait 4.5", "click WatchVideoRevive", "wait 0.3");
		Assert.True(Gm.notAvailableRevive.activeSelf);
		Assert.Equal(new Vector3(60f, 0f, 0f), Gm.playerBike.transform.position);
	}

	[Fact]
	public void TheFinishLineCompletesTheLevelWithCoinsAndProgressSaved()
	{
		Play.Level(4);
		// Reaching the finish shows fireworks and hides the HUD at once.
		Play.Run("hold Throttle", "wait 0.5", Finish, "wait 0.1");
		Assert.NotNull(GameObject.Find("FireworkParticles"));
		Assert.False(Gm.HUDPanel.activeSelf);
		// The complete panel shows after 12 s. From an empty save the total reads 10050 in both
		// the text and PlayerPrefs, Levels becomes 4 and Star4 holds 3.
		Play.Run("wait 12");
		Assert.True(Gm.LevelCompletepanel.activeSelf);
		Assert.Equal("10050", Gm.totalText.text);
		Assert.Equal(10050, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(4, PlayerPrefs.GetInt("Levels"));
		Assert.Equal(3, PlayerPrefs.GetInt("Star4"));
		Assert.Contains("analytics level_complete_29 level_index=4", Engine.Events);
	}

	[Fact]
	public void PauseStopsTimeEverySecondPauseShowsAnAdAndHomeLeaves()
	{
		Play.Level(5);
		Play.Run("click Pause", "wait 0.2");
		Assert.True(Gm.LevelPausePanel.activeSelf);
		// Pause sets the time scale to 0; Resume sets it back to 1.
		Assert.Equal(0f, Time.timeScale);
		Play.Run("click Resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Gm.HUDPanel.activeSelf);
		// The event count before the second pause, so only events logged from then on are
		// searched.
		int ads = Engine.Events.Count;
		Play.Run("press Escape", "wait 0.2");
		Assert.True(Gm.LevelPausePanel.activeSelf);
		// The second pause must log either a Unity Ads show or an interstitial; either one passes.
		Assert.Contains(Engine.Events.Skip(ads), e => e.StartsWith("unity ad shown") || e == "interstitial shown");
		Play.Run("click PauseHome", "wait 0.1");
		// PauseHome loads build index 2, the menu.
		Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void CashDoublerVideoDoublesTheLevelsCoins()
	{
		Play.Level(4);
		// The doubler takes the balance from 10050 to 20100, hides its own button and shows the
		// claimed text.
		Play.Run(Finish, "wait 12", "click CashDoubler", "wait 0.3");
		Assert.Equal(20100, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("20100", Gm.totalText.text);
		Assert.True(Gm.claimedRewardText.activeSelf);
		Assert.False(Gm.cashDoubler.activeSelf);
	}

	[Fact]
	public void Level1TutorialPromptsFreezeTimeUntilTheirInput()
	{
		Play.Level(1);
		Text prompt = Gm.tutorialScreen.transform.GetChild(0).GetChild(0).GetComponent<Text>();
		(int x, string text, string input)[] steps = { (10, "Press Throttle", "hold Throttle"), (20, "Press Brake", "hold Brake"), (30, "Press Left / Right to Balance", "hold Left"), (40, "Press Jump", "click Jump") };
		// Each step moves the bike to x 10, 20, 30 or 40. The tutorial then freezes time with that
		// step's prompt, and the step's input resumes time and hides the screen before the next
		// step.
		foreach ((int x, string text, string input) in steps)
		{
			Play.Run("move Bike0(Clone) " + x + " 0 0", "wait 0.1");
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(text, prompt.text);
			Play.Run(input);
			Assert.Equal(1f, Time.timeScale);
			Assert.False(Gm.tutorialScreen.activeSelf);
		}
	}

	[Fact]
	public void SecondFailureSnapshotSavesARealPngInDcim()
	{
		Play.Level(5);
		// The bike crashes, is retried, and crashes again; the permission panel must be showing
		// 1.6 s after the second crash.
		Play.Run(Crash, "wait 3", "click FailRetry", "wait 0.5", Crash, "wait 1.6");
		Assert.True(Gm.AskPermissionPanel.activeInHierarchy);
		Play.Run("click SaveSnap", "wait 0.5");
		// Single fails unless exactly one PNG is in the DCIM folder under the engine's data path,
		// which is new for each test.
		string png = Directory.GetFiles(Path.Combine(Engine.dataPath, "DCIM"), "*.png").Single();
		// The file's first eight bytes must equal the header listed here, so an empty or
		// mislabelled file fails.
		Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, File.ReadAllBytes(png).Take(8).ToArray());
		Assert.True(Gm.LevelFailedPanel.activeSelf);
	}

	[Theory]
	[InlineData("Rate", 1, true)]
	[InlineData("YesRate", 1, false)]
	[InlineData("Later", 0, false)]
	public void RateUsAnswersThenShowTheCompletePanel(string button, int rated, bool store)
	{
		Play.Level(6);
		Play.Run(Finish, "wait 3.5");
		Assert.True(Gm.rateUsPanelShow.activeSelf);
		Play.Run("click " + button, "wait 0.3");
		// Rate and YesRate store RateusDone 1 and Later leaves 0; only Rate logs the store page
		// url, and every answer leads to the complete panel.
		Assert.Equal(rated, PlayerPrefs.GetInt("RateusDone"));
		Assert.Equal(store, Engine.Events.Any(e => e.StartsWith("url https://play.google.com/store/apps/details?id=com.example.thisgame")));
		Assert.True(Gm.LevelCompletepanel.activeSelf);
	}

	[Fact]
	public void ControlToggleAndChoiceSwitchBetweenButtonsAndTilt()
	{
		Play.Level(5);
		// Control switches to tilt: the control pref becomes 1, the accelerometer is on, the
		// left/right buttons hide and the button shows the second button_tilt sprite.
		Play.Run("click Control");
		Assert.Equal(1, PlayerPrefs.GetInt("control"));
		Assert.True(Bike.isAccelerometer);
		Assert.False(Gm.leftRightButton.activeSelf);
		Assert.Same(Gm.button_tilt[1], Gm.controlButton.image.sprite);
		// The pause menu's Controls panel switches back: ButtonsControl stores 0, brings the
		// buttons back and closes the panel.
		Play.Run("click Pause", "wait 0.2", "click Controls", "click ButtonsControl");
		Assert.Equal(0, PlayerPrefs.GetInt("control"));
		Assert.False(Bike.isAccelerometer);
		Assert.True(Gm.leftRightButton.activeSelf);
		Assert.False(Gm.controlPanel.activeSelf);
	}

	[Theory]
	[InlineData(5, 1.3f)]
	[InlineData(21, 1.95f)]
	public void BoostAndGravityZonesActWhileTheRiderIsInThem(int level, float after)
	{
		Play.Level(level);
		// At height 18.5 and x 10, boost is 2.
		Play.Run("move Bike0(Clone) 10 18.5 0", "wait 0.1");
		Assert.Equal(2f, Bike.boost);
		// At x 20 boost takes a per-level value, 1.3 in level 5 and 1.95 in level 21, and gravity
		// y is -5.
		Play.Run("move Bike0(Clone) 20 18.5 0", "wait 0.1");
		Assert.Equal(after, Bike.boost);
		Assert.Equal(-5f, Physics.gravity.y);
		// Back at x 0, gravity returns to -9.8.
		Play.Run("move Bike0(Clone) 0 18.5 0", "wait 0.1");
		Assert.Equal(-9.8f, Physics.gravity.y);
	}

	[Fact]
	public void CameraFollowsTheBikeThenTurnsToTheFallenRider()
	{
		Play.Level(5);
		Transform cam = Gm.mainCamera.transform;
		Play.Run("move Bike0(Clone) 40 0 0", "wait 0.1");
		// The camera's x follows the bike to three decimals.
		Assert.Equal(40f, cam.position.x, 3);
		Play.Run(Crash, "wait 1");
		// The hips reference is null after a crash, so the hips are taken as the first child of
		// the bike's last child.
		Transform hips = Bike.transform.GetChild(Bike.transform.childCount - 1).GetChild(0);
		// A dot above 0.999 puts the hips within about 2.6 degrees of the camera's forward. The
		// field of view must also be below 60.
		Assert.True(Vector3.Dot(cam.forward, (hips.position - cam.position).normalized) > 0.999f);
		Assert.True(Gm.cam.fieldOfView < 60f);
	}

	[Fact]
	public void DepthTextureIsOnAndShaderTimeStopsInPause()
	{
		Play.Level(5);
		// Masking with Depth checks only the depth bit, so other modes may be on as well.
		Assert.Equal(DepthTextureMode.Depth, Gm.cam.depthTextureMode & DepthTextureMode.Depth);
		Play.Run("wait 1");
		// While the game runs, the global unityTime equals Time.time; once paused, it keeps its
		// value through a further second.
		Assert.Equal(Time.time, Shader.GetGlobalFloat("unityTime"));
		Play.Run("click Pause", "wait 0.5");
		float paused = Shader.GetGlobalFloat("unityTime");
		Play.Run("wait 1");
		Assert.Equal(paused, Shader.GetGlobalFloat("unityTime"));
	}
}

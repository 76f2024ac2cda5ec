/*
 * Runs one level of the bike game inside a single gameplay scene. Awake spawns the level prefab
 * chosen by MainMenu.CurrentLevel and sets checkpoint, water and tutorial objects for that level.
 * Start then places the selected bike at the level's spawn point, or at lastPointPosition on a
 * respawn, and sets lighting, star times and the revive cost. A finish runs through levelComplete
 * and rateUsComplete into the complete_panel_coins_scenerio coroutine, which adds the earned coins
 * to PlayerPrefs. A crash runs through CheckLevelFail or CheckLevelForJungleFail, which use up
 * revive chances before levelFailed shows the fail panel. The static fields outlive scene reloads
 * and carry the run's state across retry, revive and next-level reloads, and Buttonsargs resets
 * them.
 */
using GoogleMobileAds.Api;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Many methods here are started by name through Invoke, among them hideHud, ShowRemoveAdsPanel,
/// PlayS, Completedelay, Cameraget, levelFailed, FailLargeBanner, ShowFailAd, FailSnap, ShowSnap,
/// HideSnap, gameHault, loadlevel and CallCompleteAd, so renaming any of them means changing the
/// matching string as well. Invoke delays run on scaled time, so while Time.timeScale is 0 they
/// wait.
/// </summary>
public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Runs before Start, so the level prefab already exists when Start looks up the bike and
	/// colours the checkpoints. MainMenu.CurrentLevel is 1-based: level 1 uses levels[0], and a
	/// level outside 1..levels.Length throws here.
	/// </summary>
	private void Awake()
	{
		this.notAvailableCoin2X.SetActive(false);
		this.backFlip.SetActive(false);
		this.frontFlip.SetActive(false);
		TutorialInAirLevel3Enabled.isInAir = false;
		this.inAirTrainingRightButtonLevelFour.SetActive(false);
		this.brakeTrainingLevelSeven.SetActive(false);
		this.trainingLevelThreee.SetActive(false);
		this.inAirTrainingLevelFour.SetActive(false);
		Instantiate<GameObject>(this.levels[MainMenu.CurrentLevel - 1], this.lvInsPoint.transform.position, Quaternion.identity);
		// Visible checkpoints depend on the level band. Levels 1–7 hide sliders 3, 4 and 5. Levels
		// 8–19 show only 3. Level 20 and up show all three and hide Waterrr, which every level
		// below 20 shows. Example: level 12 gets checkpoint3 on, 4 and 5 off, and water on.
		// Sliders 1 and 2 are not changed here.
		if ((MainMenu.CurrentLevel >=8) && (MainMenu.CurrentLevel < 20))
		{
            this.checkpoint3.gameObject.SetActive(true);
            this.checkpoint4.gameObject.SetActive(false);
            this.checkpoint5.gameObject.SetActive(false);

        }
		if(MainMenu.CurrentLevel < 8)
        {
            this.checkpoint3.gameObject.SetActive(false);
            this.checkpoint3.gameObject.SetActive(false);
            this.checkpoint4.gameObject.SetActive(false);
            this.checkpoint5.gameObject.SetActive(false);
        }
        if (MainMenu.CurrentLevel >= 20)
        {
            this.checkpoint3.gameObject.SetActive(true);
            this.checkpoint4.gameObject.SetActive(true);
            this.checkpoint5.gameObject.SetActive(true);
			this.Waterrr.SetActive(false);

		}
        else if (MainMenu.CurrentLevel < 20)
        {
            this.Waterrr.SetActive(true);
		}
		this.staticAdComp.SetActive(false);
		this.ForceFullyPurchase.SetActive(false);
		GameManager.isForceFullyPurchasing = false;
		this.loading.SetActive(false);
		this.notAvailableSkip.SetActive(false);
		this.isInAirRight = false;
		this.notAvailableRevive.SetActive(false);
		// The skip button is kept, hidden, only on levels 10, 12, 13 and 17. CheckLevelFail
		// touches skipButton only inside the same level test. On every other level the object is
		// destroyed, so any new code that uses skipButton has to keep that level test.
		if (MainMenu.CurrentLevel == 10 || MainMenu.CurrentLevel == 12 || MainMenu.CurrentLevel == 13 || MainMenu.CurrentLevel == 17)
		{
			this.skipButton.SetActive(false);
		}
        else
        {
			Destroy(this.skipButton.gameObject);
        }
		this.watchVideoButton.SetActive(true);
		// Every tutorial object starts hidden and the Animator on objects[0]'s parent starts
		// disabled. GameManagerTutorialEnable turns both back on. objects must hold at least one
		// entry, or the index 0 access throws.
		for (int i = 0; i < this.objects.Length; i++)
		{
			this.objects[i].SetActive(false);
		}
		this.objects[0].transform.parent.GetComponent<Animator>().enabled = false;
	}

	public void GameManagerTutorialEnable()
	{
		this.objects[0].transform.parent.GetComponent<Animator>().enabled = true;
		for (int i = 0; i < this.objects.Length; i++)
		{
			this.objects[i].SetActive(true);
		}
	}

	/// <summary>
	/// Shows the level-three training overlay and locks jump, steering, brake and pause. The
	/// throttle button is left usable, and on level 2 isThrottledefine hides the overlay again when
	/// throttle is pressed.
	/// </summary>
	public void EnableTutoraialObjects()
	{
		this.trainingLevelThreee.SetActive(true);
		this.jumpButton.GetComponent<Button>().interactable = false;
		this.rightButton.GetComponent<Button>().interactable = false;
		this.leftButton.GetComponent<Button>().interactable = false;
		this.brakeButton.GetComponent<Button>().interactable = false;
		this.pauseButton.GetComponent<Button>().interactable = false;
	}

	/// <summary>
	/// Only unlocks the five buttons; it does not hide trainingLevelThreee.
	/// </summary>
	public void DisableTutoraialObjects()
	{
		this.jumpButton.GetComponent<Button>().interactable = true;
		this.rightButton.GetComponent<Button>().interactable = true;
		this.leftButton.GetComponent<Button>().interactable = true;
		this.brakeButton.GetComponent<Button>().interactable = true;
		this.pauseButton.GetComponent<Button>().interactable = true;
	}

	/// <summary>
	/// Leaves brake as the only usable control. isbrakedefine calls this when brake is released
	/// during the level-7 brake tutorial, and time is frozen at the same moment.
	/// </summary>
	public void EnableBrakeTutorialControls()
	{
		if (!this.brakeTrainingLevelSeven.activeSelf)
		{
			this.brakeTrainingLevelSeven.SetActive(true);
		}
		this.jumpButton.GetComponent<Button>().interactable = false;
		this.rightButton.GetComponent<Button>().interactable = false;
		this.leftButton.GetComponent<Button>().interactable = false;
		this.throttleButton.GetComponent<Button>().interactable = false;
		this.brakeButton.GetComponent<Button>().interactable = true;
		this.pauseButton.GetComponent<Button>().interactable = false;
	}

	/// <summary>
	/// Ends the brake tutorial: hides its overlay and unlocks all six controls, throttle included.
	/// </summary>
	public void DisableBrakeTutorialControls()
	{
		this.brakeTrainingLevelSeven.SetActive(false);
		this.jumpButton.GetComponent<Button>().interactable = true;
		this.rightButton.GetComponent<Button>().interactable = true;
		this.throttleButton.GetComponent<Button>().interactable = true;
		this.leftButton.GetComponent<Button>().interactable = true;
		this.brakeButton.GetComponent<Button>().interactable = true;
		this.pauseButton.GetComponent<Button>().interactable = true;
	}

	/// <summary>
	/// Runs after every reload of this scene, whether from Retry, WatchVideo or Next, so it
	/// rebuilds the level from the static run state those branches leave behind.
	/// </summary>
	private void Start()
	{
		// While isCompleted is true, Update does not advance the clock. The first throttle press
		// clears it in isThrottledefine. The static currentTimer is not zeroed here, so after a
		// respawn reload the clock goes on from its previous value.
		this.isCompleted = true;
		this.skipAd = false;
		this.doubleCashAd = false;
		Time.timeScale = 1f;
		this.claimedRewardText.SetActive(false);
		// Time is shown as mm : ss of whole seconds. Example: 125.7 s truncates to 125, which
		// shows as "02 : 05".
		this.currentTimeText.text = ((int)GameManager.currentTimer / 60).ToString("00") + " : " + ((int)GameManager.currentTimer % 60).ToString("00");
		this.rateUsPanelShow.SetActive(false);
		// The two-star limit is the three-star time plus 17.5 % of it, rounded to a whole second.
		// Example: 80 s gives 80 + 14 = 94 s. 45 s gives 45 + round(7.875) = 53 s.
		this.target_time_for_2_stars = this.target_time_for_3_stars[MainMenu.CurrentLevel - 1] + Mathf.Round(this.target_time_for_3_stars[MainMenu.CurrentLevel - 1] * 0.175f);
		// The music setting only stops the gameplay track. The sound setting pauses the whole
		// AudioListener, which silences every source.
		if (!MainMenu.musiconoff)
		{
			this.gamePlayeAudio.Stop();
		}
		if (MainMenu.soundonoff)
		{
			AudioListener.pause = false;
		}
		else
		{
			AudioListener.pause = true;
		}
		// The coin revive price is 700 per level number from level 2 on, and 500 on level 1.
		// Example: level 5 costs 3500 coins. The "usecoins" button checks the balance against this
		// value.
		if (MainMenu.CurrentLevel > 1)
		{
			this.CoinsToRevive = MainMenu.CurrentLevel * 700;
			this.UseCoinsText.text = this.CoinsToRevive.ToString();
		}
		else
		{
			this.CoinsToRevive = 500;
			this.UseCoinsText.text = this.CoinsToRevive.ToString();
		}
		// isPause counts pauses in this scene; gameHault uses its parity to decide whether to show
		// an ad.
		this.isPause = 0;
		MainMenu.isLaunch = true;
		GameManager.instance = this;
		// The bike prefab is picked by MainMenu.CurrentBike. The spawn point is the child of
		// playerbikepos at index CurrentLevel - 1, so those children must be ordered by level. The
		// next lines find the spawned bike again through the "BikeTag" tag.
		Instantiate<GameObject>(this.playerBikessssss[MainMenu.CurrentBike], this.playerbikepos.transform.GetChild(MainMenu.CurrentLevel - 1).position, Quaternion.identity);
		// The control preference is 0 or 1, as toggled by Buttonsargs("control"), and defaults to
		// 0 when unset. button_tilt therefore needs at least two sprites.
		this.controlButton.image.sprite = button_tilt[PlayerPrefs.GetInt("control")];
		this.playerBike = GameObject.FindGameObjectWithTag("BikeTag");
		this.playerBike.GetComponent<Motorcycle_Controller>().currentControl();
		// The fade-in image is skipped on levels 2 and 8. Every other level activates it and fires
		// its "play" trigger.
		if (MainMenu.CurrentLevel == 8 || MainMenu.CurrentLevel == 2)
		{
			this.blackImage.SetActive(false);
		}
		else if (MainMenu.CurrentLevel != 8)
		{
			this.blackImage.SetActive(true);
			this.blackImage.GetComponent<Animator>().SetTrigger("play");
		}
		if (PlayerPrefs.GetInt("RateusDone", 0) == 1)
		{
			PlayerPrefs.SetInt("RateusDone", 1);
		}
		// isRespawn is set by the WatchVideo branch. On a respawn the bike goes to the last
		// checkpoint position but keeps the spawn point's z. On levels 21 and up it is moved a
		// further 2 units along x. Either way its rotation is reset, so it starts upright.
		if (GameManager.isRespawn)
		{
			if (MainMenu.CurrentLevel < 21)
			{
				float z = this.playerbikepos.transform.GetChild(MainMenu.CurrentLevel - 1).position.z;
				this.playerBike.transform.position = new Vector3(GameManager.lastPointPosition.x, GameManager.lastPointPosition.y, z);
			}
			else
			{
				float z = this.playerbikepos.transform.GetChild(MainMenu.CurrentLevel - 1).position.z;
				this.playerBike.transform.position = new Vector3(GameManager.lastPointPosition.x + 2f, GameManager.lastPointPosition.y, z);
			}
			this.playerBike.transform.rotation = Quaternion.identity;
		}
		else
		{
			this.playerBike.transform.position = this.playerbikepos.transform.GetChild(MainMenu.CurrentLevel - 1).position;
			this.playerBike.transform.rotation = Quaternion.identity;
		}
		// Levels 16 and 18 use the night skybox and night ambient colours. Levels 12, 17, 23 and
		// 24 use the day skybox. Every other level uses SkyBoxNew with the day ambient colours.
		if (MainMenu.CurrentLevel == 16 || MainMenu.CurrentLevel == 18)
		{
			RenderSettings.skybox = this.skyboxNight2;
			RenderSettings.ambientSkyColor = this.NightSkyColour;
			RenderSettings.ambientEquatorColor = this.NightEquator;
			RenderSettings.ambientGroundColor = this.NightGround;
		}
		else if (MainMenu.CurrentLevel == 17 || MainMenu.CurrentLevel == 12 || MainMenu.CurrentLevel == 23 || MainMenu.CurrentLevel == 24)
		{
			RenderSettings.skybox = this.skyboxDAy;
			RenderSettings.ambientSkyColor = this.DaySkyColour;
			RenderSettings.ambientEquatorColor = this.DayEquator;
			RenderSettings.ambientGroundColor = this.DayGround;
		}
		else
		{
			RenderSettings.skybox = this.SkyBoxNew;
			RenderSettings.ambientSkyColor = this.DaySkyColour;
			RenderSettings.ambientEquatorColor = this.DayEquator;
			RenderSettings.ambientGroundColor = this.DayGround;
		}
		// On a respawn in level 21 or later, every checkpoint marker up to
		// Checkpoint.lastCheckPoint turns green through the Image at child 2 → child 0. Example: a
		// value of 3 colours sliders 1, 2 and 3. A value outside 1–5 leaves every marker as it is.
		if (GameManager.isRespawn && MainMenu.CurrentLevel >= 21)
		{
			if (Checkpoint.lastCheckPoint == 1)
			{
				this.checkpoint1.transform.GetChild(2).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
			}
			else if (Checkpoint.lastCheckPoint == 2)
			{
				this.checkpoint1.transform.GetChild(2).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
				this.checkpoint2.transform.GetChild(2).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
			}
			else if (Checkpoint.lastCheckPoint == 3)
			{
				this.checkpoint1.transform.GetChild(2).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
				this.checkpoint2.transform.GetChild(2).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
				this.checkpoint3.transform.GetChild(2).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
			}
			else if (Checkpoint.lastCheckPoint == 4)
			{
				this.checkpoint1.transform.GetChild(2).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
				this.checkpoint2.transform.GetChild(2).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
				this.checkpoint3.transform.GetChild(2).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
				this.checkpoint4.transform.GetChild(2).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
			}
			else if (Checkpoint.lastCheckPoint == 5)
			{
				this.checkpoint1.transform.GetChild(2).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
				this.checkpoint2.transform.GetChild(2).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
				this.checkpoint3.transform.GetChild(2).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
				this.checkpoint4.transform.GetChild(2).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
				this.checkpoint5.transform.GetChild(2).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
			}
		}
		try
		{
			// On levels 3, 9, 12 and 18, unless "RemoveAds" is 1, the remove-ads offer appears
			// once per visit. The HUD hides at 1.1 s and the panel opens at 1.5 s. The static
			// isRemoveAdsOnce keeps a retry or respawn reload from showing it again. Any other
			// level clears the flag, so the next qualifying level shows it again.
			if (MainMenu.CurrentLevel == 3 || MainMenu.CurrentLevel == 9 || MainMenu.CurrentLevel == 12 || MainMenu.CurrentLevel == 18)
			{
				if (PlayerPrefs.GetInt("RemoveAds") != 1 && !GameManager.isRemoveAdsOnce)
				{
					base.Invoke("ShowRemoveAdsPanel", 1.5f);
					base.Invoke("hideHud", 1.1f);
					GameManager.isRemoveAdsOnce = true;
				}
				else
				{
					this.HUDPanel.SetActive(true);
				}
			}
			else
			{
				GameManager.isRemoveAdsOnce = false;
			}
		}
		catch (Exception)
		{
		}
		// Each ad call has its own try, so a failure in the first still lets the second run.
		// Exceptions are dropped silently.
		try
		{
			_ads_manager.Instance.DesBannerRelatedToSize();
		}
		catch (Exception)
		{
		}
		try
		{
			_ads_manager.Instance.hideBanner();
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Started by name from Start 1.1 s in, just before the remove-ads panel. CancelRemoveAdPanal
	/// brings the HUD back.
	/// </summary>
	private void hideHud()
	{
		this.HUDPanel.SetActive(false);
	}

	/// <summary>
	/// Started by name from Start. Any failure in opening the panel is swallowed.
	/// </summary>
	public void ShowRemoveAdsPanel()
	{
		try
		{
			this.removeAdsAfterSucess();
		}
		catch (Exception)
		{
		}
	}

	private void Update()
	{
        // Adds scaled deltaTime, so the clock stops whenever Time.timeScale is 0: during pause and
        // while a tutorial step is waiting for input.
        if (!this.isCompleted)
        {
            GameManager.currentTimer += Time.deltaTime;
            this.currentTimeText.text = ((int)GameManager.currentTimer / 60).ToString("00") + " : " + ((int)GameManager.currentTimer % 60).ToString("00");
        }
        // On level 3, once the back-flip object is visible, left steering is forced off every
        // frame. While TutorialInAirLevel3Enabled.isInAir is still set, this makes isLeftdefine
        // switch to the right-button tutorial. That switch clears isInAir, so it happens only
        // once.
        if (this.backFlip.activeSelf && MainMenu.CurrentLevel == 3)
        {
            this.isleftside = false;
            this.isLeftdefine(false);
        }
        // Escape is handled in order. An open remove-ads panel is closed first. Otherwise an open
        // pause panel resumes play. Otherwise the game pauses, but only when no fail, complete,
        // remove-ads or rate panel is showing.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (this.removeAdPanalAfterSucess.activeSelf)
            {
                this.removeAdPanalAfterSucess.SetActive(false);
                this.CancelRemoveAdPanal();
            }
            else if (this.LevelPausePanel.activeSelf)
            {
				this.Buttonsargs("Resume");
            }
            else
            {
                if (!this.LevelFailedPanel.activeSelf && !this.LevelCompletepanel.activeSelf && !this.removeAdPanalAfterSucess.activeSelf && !this.rateUsPanelShow.activeSelf)
                {
                    // Both branches pause; level 8 with the HUD visible behaves like any other
                    // level.
                    if (MainMenu.CurrentLevel == 8 && this.HUDPanel.activeSelf)
                    {
						this.Buttonsargs("Pause");
                    }
                    else
                    {
						this.Buttonsargs("Pause");
                    }
                }
            }
            // This check runs after the chain above. That chain does nothing while the rate panel
            // is open, so Escape on the rate panel only counts as "rate later".
            if (this.rateUsPanelShow.activeSelf)
            {
                this.rateUsPanelShow.SetActive(false);
                this.RateUsLaterFunction();
            }
            // When the fail panel is in its revive-offer state, Escape switches it back to the
            // view at child 0 and hides children 1 and 5.
            if (this.isFailRewarded)
            {
                this.LevelFailedPanel.transform.GetChild(1).gameObject.SetActive(false);
                this.LevelFailedPanel.transform.GetChild(0).gameObject.SetActive(true);
                this.LevelFailedPanel.transform.GetChild(5).gameObject.SetActive(false);
            }
        }
        // The coin label is read from PlayerPrefs every frame, so any change to "Coins", including
        // the end-of-level tally, shows up at once.
        this.TotalCoinsText.text = PlayerPrefs.GetInt("Coins").ToString();
    }

	/// <summary>
	/// Loads the scene one build index above the current one.
	/// </summary>
	private void ShowInfoPanel()
	{
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
	}

	/// <summary>
	/// Hides the HUD and makes the bike body heavy and strongly damped: mass 50, drag 6, angular
	/// drag 6.
	/// </summary>
	public void DisableControlLevel11()
	{
		this.HUDPanel.SetActive(false);
		Motorcycle_Controller.instance.body.mass = 50f;
		Motorcycle_Controller.instance.body.drag = 6f;
		Motorcycle_Controller.instance.body.angularDrag = 6f;
	}

	/// <summary>
	/// Brings the HUD back and sets the body to fixed values: mass 2, drag 1, angular drag 2.5. It
	/// does not restore whatever the body had before DisableControlLevel11.
	/// </summary>
	public void EnaableControlLevel11()
	{
		this.HUDPanel.SetActive(true);
		Motorcycle_Controller.instance.body.mass = 2f;
		Motorcycle_Controller.instance.body.drag = 1f;
		Motorcycle_Controller.instance.body.angularDrag = 2.5f;
	}

	/// <summary>
	/// Marks rating as done, opens the game's listing page in an external app or browser, and then
	/// finishes the level through rateUsComplete 0.1 s later, as the other two rate buttons do.
	/// </summary>
	public void RateUsFunction()
	{
		this.rateUsPanelShow.SetActive(false);
		PlayerPrefs.SetInt("RateusDone", 1);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.thisgame&referrer=utm_source=shareforbike");
		base.Invoke("rateUsComplete", 0.1f);
	}

	public void YesEmailFunction()
	{
		this.rateUsPanelShow.SetActive(false);
		PlayerPrefs.SetInt("RateusDone", 1);
		base.Invoke("rateUsComplete", 0.1f);
	}

	/// <summary>
	/// Stores 0, so levelComplete will offer the rate panel again on the next qualifying level.
	/// </summary>
	public void RateUsLaterFunction()
	{
		this.rateUsPanelShow.SetActive(false);
		PlayerPrefs.SetInt("RateusDone", 0);
		base.Invoke("rateUsComplete", 0.1f);
	}

	/// <summary>
	/// Finishes a level. It plays the cheer after 0.1 s, resets skipcount and isFail, stops the
	/// bike sound and music, shows the complete panel, and starts the coin tally. After 0.7 s it
	/// hides the exhaust and queues the complete ad. After 0.1 s it shortens the camera's far clip
	/// plane. levelComplete reaches it directly, or through a rate button.
	/// </summary>
	public void rateUsComplete()
	{
		this.rateUsPanelShow.SetActive(false);
		base.Invoke("PlayS", 0.1f);
		GameManager.skipcount = 0;
		GameManager.isFail = 0;
		this.playerBike.GetComponent<Motorcycle_Controller>().audioSource.Stop();
		this.LevelCompletepanel.SetActive(true);
		this.gamePlayeAudio.Stop();
		// "Levels" holds the highest level finished; it is only ever raised. Example: finishing
		// level 5 when it holds 7 leaves 7.
		if (MainMenu.CurrentLevel >= PlayerPrefs.GetInt("Levels"))
		{
			PlayerPrefs.SetInt("Levels", MainMenu.CurrentLevel);
		}
		base.StartCoroutine(this.complete_panel_coins_scenerio());
		base.Invoke("Completedelay", 0.7f);
		Analytics.CustomEvent("level_complete_29", new Dictionary<string, object>
		{
			{
				"level_index",
				MainMenu.CurrentLevel
			}
		});
		base.Invoke("Cameraget", 0.1f);
		try
		{
			_ads_manager.Instance.hideBannerRelatedToSize();
			_ads_manager.Instance._show_admob_Banner(AdPosition.TopRight);
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// The panel guard keeps a finish from running twice, or after a failure. Levels 1–9 that are
	/// not multiples of 3, with rating not yet done, run the same steps as rateUsComplete inline.
	/// Levels 3, 6 and 9 with rating not done only open the rate panel; the finish waits for a rate
	/// button. Every other case calls rateUsComplete. Example: a first finish of level 6 shows the
	/// rate panel, and level 10 finishes at once.
	/// </summary>
	public void levelComplete()
	{
		// This runs before the guard, so override controls are released even when a panel is
		// already open.
		Motorcycle_Controller.instance.is_OverrideControls = false;
		if (!this.LevelCompletepanel.activeSelf && !this.LevelFailedPanel.activeSelf)
		{
			base.Invoke("PlayS", 0.1f);
			GameManager.skipcount = 0;
			GameManager.isFail = 0;
			if (MainMenu.CurrentLevel % 3 != 0 && MainMenu.CurrentLevel <= 9 && PlayerPrefs.GetInt("RateusDone") == 0)
			{
				this.playerBike.GetComponent<Motorcycle_Controller>().audioSource.Stop();
				this.LevelCompletepanel.SetActive(true);
				this.gamePlayeAudio.Stop();
				if (MainMenu.CurrentLevel >= PlayerPrefs.GetInt("Levels"))
				{
					PlayerPrefs.SetInt("Levels", MainMenu.CurrentLevel);
				}
				base.StartCoroutine(this.complete_panel_coins_scenerio());
				base.Invoke("Completedelay", 0.7f);
				Analytics.CustomEvent("level_complete_29", new Dictionary<string, object>
				{
					{
						"level_index",
						MainMenu.CurrentLevel
					}
				});
				base.Invoke("Cameraget", 0.1f);
				try
				{
					_ads_manager.Instance.hideBannerRelatedToSize();
					_ads_manager.Instance._show_admob_Banner(AdPosition.TopRight);
				}
				catch (Exception)
				{
				}
			}
            else if ((MainMenu.CurrentLevel % 3 == 0) && (MainMenu.CurrentLevel <= 9) && (PlayerPrefs.GetInt("RateusDone") == 0))
            {
                this.rateUsPanelShow.SetActive(true);
            }
			else if ((MainMenu.CurrentLevel % 3 == 0) && (MainMenu.CurrentLevel <= 9) && (PlayerPrefs.GetInt("RateusDone") == 1))
			{
				this.rateUsComplete();
			}
			else if ((MainMenu.CurrentLevel % 3 != 0) && (MainMenu.CurrentLevel <= 9) && (PlayerPrefs.GetInt("RateusDone") == 1))
			{
				this.rateUsComplete();
			}
			else if ((PlayerPrefs.GetInt("RateusDone") == 1) || ((PlayerPrefs.GetInt("RateusDone") == 0)))
			{			
				this.rateUsComplete();
			}
		}
	}

	/// <summary>
	/// First step of the level-3 in-air tutorial. Only the left button stays usable, and
	/// isLeftdefine decides when to leave this state.
	/// </summary>
	public void EnableInAirTutorial()
	{
		if (!this.inAirTrainingLevelFour.activeSelf)
		{
			this.inAirTrainingLevelFour.SetActive(true);
		}
		this.jumpButton.GetComponent<Button>().interactable = false;
		this.rightButton.GetComponent<Button>().interactable = false;
		this.leftButton.GetComponent<Button>().interactable = true;
		this.throttleButton.GetComponent<Button>().interactable = false;
		this.brakeButton.GetComponent<Button>().interactable = false;
		this.pauseButton.GetComponent<Button>().interactable = false;
	}

	/// <summary>
	/// Second step: the overlay changes to the right-button hint, and only the right button is
	/// usable.
	/// </summary>
	public void EnableInAirRightButtonTutorial()
	{
		this.inAirTrainingLevelFour.SetActive(false);
		this.inAirTrainingRightButtonLevelFour.SetActive(true);
		this.jumpButton.GetComponent<Button>().interactable = false;
		this.rightButton.GetComponent<Button>().interactable = true;
		this.leftButton.GetComponent<Button>().interactable = false;
		this.throttleButton.GetComponent<Button>().interactable = false;
		this.brakeButton.GetComponent<Button>().interactable = false;
		this.pauseButton.GetComponent<Button>().interactable = false;
	}

	/// <summary>
	/// Ends the in-air tutorial: hides both overlays and unlocks every control.
	/// </summary>
	public void DisableInAirRightButtonTutorial()
	{
		this.inAirTrainingLevelFour.SetActive(false);
		this.inAirTrainingRightButtonLevelFour.SetActive(false);
		this.jumpButton.GetComponent<Button>().interactable = true;
		this.rightButton.GetComponent<Button>().interactable = true;
		this.throttleButton.GetComponent<Button>().interactable = true;
		this.leftButton.GetComponent<Button>().interactable = true;
		this.brakeButton.GetComponent<Button>().interactable = true;
		this.pauseButton.GetComponent<Button>().interactable = true;
	}

	private void PlayS()
	{
		this.GoodJobSound.Play();
	}

	/// <summary>
	/// Works out the star rating from the clock, fills in the complete panel, and counts coins up
	/// stage by stage. Each count-up advances once per frame by Time.deltaTime, and the waits are
	/// scaled, so a frozen timeScale stalls the tally. Coins reach PlayerPrefs only at the end, so
	/// leaving the scene mid-tally adds nothing.
	/// </summary>
	public IEnumerator complete_panel_coins_scenerio()
	{
		WaitForSeconds delay = new WaitForSeconds(1f);
		WaitForSeconds delay2 = new WaitForSeconds(0.2f);
		string minutes = string.Empty;
		string seconds = string.Empty;
		// Stars compare whole seconds. Three stars when the time is within the three-star target.
		// Two stars within the two-star limit, with the label showing the three-star target.
		// Otherwise one star, with the label showing the two-star target. Example: targets 80 and
		// 94 s and a run of 90.6 s give 90, so 2 stars and "Time for 3 Stars: 01 : 20".
		if ((int)GameManager.currentTimer <= (int)this.target_time_for_3_stars[MainMenu.CurrentLevel - 1])
		{
			GameManager.star = 3;
		}
		else if ((int)GameManager.currentTimer <= (int)this.target_time_for_2_stars)
		{
			minutes = ((int)this.target_time_for_3_stars[MainMenu.CurrentLevel - 1] / 60).ToString("00");
			// The seconds part uses float modulo and the "00" format, which rounds rather than
			// truncates. Example: a target of 80.6 s gives 20.6, which shows as "21".
			seconds = (this.target_time_for_3_stars[MainMenu.CurrentLevel - 1] % 60f).ToString("00");
			this.starTextNeededText.text = "Time for 3 Stars: " + minutes + " : " + seconds;
			GameManager.star = 2;
		}
		else
		{
			minutes = ((int)this.target_time_for_2_stars / 60).ToString("00");
			seconds = (this.target_time_for_2_stars % 60f).ToString("00");
			this.starTextNeededText.text = "Time for 2 Stars: " + minutes + " : " + seconds;
			GameManager.star = 1;
		}
		minutes = ((int)GameManager.currentTimer / 60).ToString();
		seconds = (GameManager.currentTimer % 60f).ToString("f2");
		this.LevelCompletepanel.transform.GetComponentInChildren<starFxController>().ea = GameManager.star;
		// The per-level key "Star" + level number is written only when the new count is not below
		// the stored one, so a worse run never lowers it.
		if (GameManager.star >= PlayerPrefs.GetInt("Star" + MainMenu.CurrentLevel))
		{
			PlayerPrefs.SetInt("Star" + MainMenu.CurrentLevel, PlayerPrefs.GetInt("Star") + GameManager.star);
		}
		yield return delay;
		// On level 3 the star effect is not started here.
		if (MainMenu.CurrentLevel != 3)
		{
			this.LevelCompletepanel.transform.GetComponentInChildren<starFxController>().enabled = true;
		}
		yield return delay;
		this.LevelCompletepanel.GetComponent<Animator>().enabled = true;
		this.completeNumberText.text = MainMenu.CurrentLevel.ToString();
		this.frontFlipText.text = this.front_flips.ToString();
		this.backFlipText.text = this.back_flips.ToString();
		minutes = ((int)GameManager.currentTimer / 60).ToString("00");
		seconds = ((int)GameManager.currentTimer % 60).ToString("00");
		this.totalTimeText.text = minutes + " : " + seconds + "s";
		yield return delay;
		// The tally has four stages: level × 2400, back flips × 100, front flips × 100, and stars
		// × 150. Example: level 4 with 2 back flips, 1 front flip and 3 stars gives 9600 + 200 +
		// 100 + 450 = 10350 coins added, and the double-coin label shows 20700.
		int totalCoins = 0;
		this.totalText.text = totalCoins.ToString();
		float duration = 1f;
		int target = MainMenu.CurrentLevel * 2400;
		int score = 0;
		int start = score;
		this.LevelCompletepanel.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
		this.CoinSound.Play();
		// Lerp from 0 to the target over about one second. When the loop ends the exact target is
		// set, because the last frame's progress stays below 1.
		for (float timer = 0f; timer < duration; timer += Time.deltaTime)
		{
			float progress = timer / duration;
			score = (int)Mathf.Lerp(start, target, progress);
			this.completeCoinsText.text = score.ToString();
			this.totalText.text = score.ToString();
			yield return null;
		}
		score = target;
		this.completeCoinsText.text = score.ToString();
		totalCoins = score;
		this.totalText.text = totalCoins.ToString();
		target = this.back_flips * 100;
		// A flip stage with no flips gets a duration of 0, so its loop is skipped. The star stage
		// always lasts one second.
		duration = ((target > 0) ? 1f : 0f);
		score = 0;
		start = score;
		// The running total is read back from the label, so totalText must hold a plain integer at
		// this point; other text would make int.Parse throw and stop the coroutine.
		int lastTotalText = int.Parse(this.totalText.text);
		this.LevelCompletepanel.transform.GetChild(0).GetChild(1).GetComponent<Animator>().SetTrigger("_1");
		for (float timer = 0f; timer < duration; timer += Time.deltaTime)
		{
			float progress = timer / duration;
			score = (int)Mathf.Lerp(start, target, progress);
			this.backFlipCoinsText.text = score.ToString();
			this.totalText.text = (lastTotalText + score).ToString();
			yield return null;
		}
		score = target;
		this.backFlipCoinsText.text = score.ToString();
		totalCoins += score;
		this.totalText.text = totalCoins.ToString();
		target = this.front_flips * 100;
		duration = ((target > 0) ? 1f : 0f);
		score = 0;
		start = score;
		lastTotalText = int.Parse(this.totalText.text);
		for (float timer = 0f; timer < duration; timer += Time.deltaTime)
		{
			float progress = timer / duration;
			score = (int)Mathf.Lerp(start, target, progress);
			this.frontFlipCoinsText.text = score.ToString();
			this.totalText.text = (lastTotalText + score).ToString();
			yield return null;
			// The "_2" trigger is set inside the loop, so it fires only when there was at least
			// one front flip. "_1" above is set before its loop, whatever the back-flip count.
			this.LevelCompletepanel.transform.GetChild(0).GetChild(1).GetComponent<Animator>().SetTrigger("_2");
		}
		score = target;
		this.frontFlipCoinsText.text = score.ToString();
		totalCoins += score;
		this.totalText.text = totalCoins.ToString();
		duration = 1f;
		target = GameManager.star * 150;
		score = 0;
		start = score;
		lastTotalText = int.Parse(this.totalText.text);
		for (float timer = 0f; timer < duration; timer += Time.deltaTime)
		{
			float progress = timer / duration;
			score = (int)Mathf.Lerp(start, target, progress);
			this.totalTimeCoinsText.text = score.ToString();
			this.totalText.text = (lastTotalText + score).ToString();
			yield return null;
			this.LevelCompletepanel.transform.GetChild(0).GetChild(1).GetComponent<Animator>().SetTrigger("_3");
		}
		score = target;
		this.totalTimeCoinsText.text = score.ToString();
		totalCoins += score;
		this.totalText.text = totalCoins.ToString();
		this.totalText.text = totalCoins.ToString();
		this.LevelCompletepanel.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
		// This is the only point where the tally is credited. CashDoublerPanel later adds the same
		// amount again for the doubled reward.
		PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + totalCoins);
		this.CoinSound.Stop();
		yield return delay2;
		this.totalText.transform.parent.GetChild(0).gameObject.SetActive(true);
		yield return delay2;
		// From level 10 on, a player who does not own "Bike1" and holds at least 45000 coins sees
		// the purchase prompt with the "_2" trigger. Everyone else gets "_1".
		if (MainMenu.CurrentLevel >= 10)
		{
			if (PlayerPrefs.GetInt("Bike1") != 1 && PlayerPrefs.GetInt("Coins") >= 45000)
			{
				this.LevelCompletepanel.GetComponent<Animator>().SetTrigger("_2");
				this.ForceFullyPurchase.SetActive(true);
			}
			else
			{
				this.ForceFullyPurchase.SetActive(false);
				this.LevelCompletepanel.transform.GetComponent<Animator>().SetTrigger("_1");
			}
		}
		else
		{
			this.LevelCompletepanel.transform.GetComponent<Animator>().SetTrigger("_1");
		}
		this.doubleCoinText.text = (totalCoins * 2).ToString();
		yield break;
	}

	/// <summary>
	/// Sets the static flag and loads the scene one build index below, the same target that Home
	/// and the ad buttons use.
	/// </summary>
	public void ForceFullyPurchasedMenu()
	{
		GameManager.isForceFullyPurchasing = true;
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
	}

	/// <summary>
	/// Guarded, so an open panel or a finished run ignores late calls. That matters because several
	/// paths queue this method with Invoke. Once skipcount reaches 3, the skip-level button is
	/// shown too.
	/// </summary>
	public void levelFailed()
	{
		if (!this.LevelCompletepanel.activeSelf && !this.LevelFailedPanel.activeSelf && !this.isFinished)
		{
			this.playerBike.GetComponent<Motorcycle_Controller>().audioSource.Stop();
			this.gamePlayeAudio.Stop();
			if (GameManager.skipcount >= 3)
			{
				this.SkipLevelButton.SetActive(true);
			}
			this.LevelFailedPanel.SetActive(true);
			// The PlayerPrefs flag "level_fail" + level number makes the fail analytics event fire
			// once per level on a device.
			if (PlayerPrefs.GetInt("level_fail" + MainMenu.CurrentLevel, 0) == 0)
			{
				Analytics.CustomEvent("level_fail", new Dictionary<string, object>
				{
					{
						"level_index",
						MainMenu.CurrentLevel
					}
				});
				PlayerPrefs.SetInt("level_fail" + MainMenu.CurrentLevel, 1);
			}
			this.FailedSound.Play();
		}
	}

	public void OnReviveClicked()
	{
		this.Buttonsargs("WatchVideo");
	}

	/// <summary>
	/// Waits one scaled second before deciding how to handle the crash.
	/// </summary>
	public void WaitForSecondsFail()
	{
		base.Invoke("CheckLevelForJungleFail", 1f);
	}

	/// <summary>
	/// Crash handling for this course. lastPointPosition.x != 0 means a checkpoint was reached. The
	/// first three crashes after one get a free revive view at child 5. After that, if ischance
	/// &gt; 0, a rewarded revive is offered, costing 2 chances. Otherwise the fail path runs and
	/// the counter restarts. Example from ischance 2: crashes 1–3 are free, crash 4 uses both
	/// chances, crash 5 fails, and crash 6 is free again.
	/// </summary>
	public void CheckLevelForJungleFail()
	{
		try
		{
            Motorcycle_Controller.instance.is_OverrideControls = false;
            if (!LevelCompletepanel.activeSelf && !LevelFailedPanel.activeSelf && !isFinished)
            {
                jungleFreeRevive++;

                if (lastPointPosition.x != 0f)
                {
                    if (jungleFreeRevive <= 3)
                    {
                        LevelFailedPanel.SetActive(true);
                        LevelFailedPanel.transform.GetChild(0).gameObject.SetActive(false);
                        LevelFailedPanel.transform.GetChild(1).gameObject.SetActive(false);
                        LevelFailedPanel.transform.GetChild(5).gameObject.SetActive(true);
                        isFailRewarded = true;
                    }
                    else if (ischance > 0)
                    {
                        LevelFailedPanel.transform.GetChild(0).gameObject.SetActive(false);
                        LevelFailedPanel.transform.GetChild(1).gameObject.SetActive(true);
                        watchVideoButton.SetActive(true);
                        isFailRewarded = true;
                        ischance -= 2;
                        // Pinning the counter at 4 sends the next crash past the free branch and
                        // into the branch below.
                        jungleFreeRevive = 4;
                        if (ischance == 0 && MainMenu.CurrentLevel < 20)
                        {
                            this.SkipLevelRewardedButton.SetActive(true);
                        }
                        // If the player revives within 4 s, the scene reload destroys this
                        // component and the pending call never runs.
                        base.Invoke("levelFailed", 4f);
                    }
                    else
                    {
                        this.Faileddelay();
                        jungleFreeRevive = 0;
                    }
                }
                else
                {
                    // With no checkpoint there is nothing to revive to, so a chance is spent and
                    // the fail path runs straight away. ischance can drop below zero here, and the
                    // checks only test > 0.
                    ischance--;
                    Faileddelay();
                }
            }
        }
		catch(Exception)
        {
        }
	}

	/// <summary>
	/// General crash handling. The timeScale is reset in case a tutorial froze it, and the failure
	/// is counted for Faileddelay. With a checkpoint and chances left, the revive view is shown and
	/// one chance is used. Otherwise the fail path runs.
	/// </summary>
	public void CheckLevelFail()
	{
			Time.timeScale = 1f;
			GameManager.isFail++;
			Motorcycle_Controller.instance.is_OverrideControls = false;
			if (GameManager.lastPointPosition.x != 0f)
			{
				if (GameManager.ischance > 0)
				{
					this.LevelFailedPanel.transform.GetChild(0).gameObject.SetActive(false);
					this.LevelFailedPanel.transform.GetChild(1).gameObject.SetActive(true);
				if(MainMenu.CurrentLevel==10 || MainMenu.CurrentLevel == 12 || MainMenu.CurrentLevel == 13 || MainMenu.CurrentLevel == 17)
				{
					// On levels 10, 12, 13 and 17 the last chance offers skip instead of a video
					// revive. Example from ischance 2: the first crash shows the video and leaves
					// 1. The second shows skip, leaves 0 and adds the rewarded skip button. The
					// third goes to Faileddelay.
					if (GameManager.ischance == 1)
					{
						this.skipButton.SetActive(true);
						this.watchVideoButton.SetActive(false);
					}
					else
					{
						this.skipButton.SetActive(false);
						this.watchVideoButton.SetActive(true);
					}


				}
				else
                {
					this.watchVideoButton.SetActive(true);
				}
					this.isFailRewarded = true;
					GameManager.ischance--;
					// The rewarded skip button is only added below level 20, and only when this
					// crash used the last chance.
					if (GameManager.ischance == 0 && MainMenu.CurrentLevel < 20)
					{
						this.SkipLevelRewardedButton.SetActive(true);
					}
					// levelFailed shows the fail panel 4 s later unless a revive reloads the scene
					// first.
					base.Invoke("levelFailed", 4f);
				}
				else
				{
					this.Faileddelay();
				}
			}
			else
			{
				GameManager.ischance--;
				this.Faileddelay();
			}

	}

	public void FBPage()
	{
		Application.OpenURL("");
	}

    /// <summary>
    /// Started by name from the Home branch 0.05 s after the loading overlay appears.
    /// </summary>
    private void loadlevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
	}

    /// <summary>
    /// Every UI button routes through this dispatcher by string. A name that matches no branch does
    /// nothing, so the strings set on the buttons must match these literals exactly.
    /// </summary>
    public void Buttonsargs(string btnName)
	{
		if (btnName == "Retry")
		{
            // Clears the run state for a fresh attempt. Chances go back to 2, stars to 3 and the
            // clock to 0, and the checkpoint is set to zero, which the fail checks read as "no
            // checkpoint". skipcount and isFail are kept, so repeated failures still count toward
            // the skip button and the snapshot.
            GameManager.isRespawn = false;
            disableTutorial.is3rdLevelTut = true;
            hideGameObject.isTutorialTrigger = false;
            GameManager.ischance = 2;
            GameManager.jungleFreeRevive = 0;
            GameManager.isRewardPanelShown = false;
            GameManager.star = 3;
            GameManager.lastPointPosition = Vector3.zero;
            // "restart" + level number in PlayerPrefs makes this event fire once per level on a
            // device.
            if (PlayerPrefs.GetInt("restart" + MainMenu.CurrentLevel, 0) == 0)
            {
                Analytics.CustomEvent("restart", new Dictionary<string, object>
                {
                    {
                        "level_index",
                        MainMenu.CurrentLevel
                    }
                });
                PlayerPrefs.SetInt("restart" + MainMenu.CurrentLevel, 1);
            }
            GameManager.currentTimer = 0f;
            this.loading.SetActive(true);
            this.completeeeComp.SetActive(false);
            // LoadScene takes effect at the next frame, so the lines after it still run on this
            // scene's objects: the sound plays and the banners are hidden.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
            this.buttonsound.Play();
            if (this.LevelPausePanel.activeSelf || this.LevelFailedPanel.activeSelf)
            {
                try
                {
                    _ads_manager.Instance.hideBannerRelatedToSize();
                    _ads_manager.Instance.hideBanner();
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                if (this.LevelCompletepanel.activeSelf)
                {
                    try
                    {
                        _ads_manager.Instance.hideBanner();
                        _ads_manager.Instance.hideBannerRelatedToSize();
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }
		else if (btnName == "Home")
		{
            
            try
            {
                // Home resets the same run state as Retry, plus skipcount, isFail and the pause
                // counter. It then leaves through loadlevel after a short delay.
                GameManager.isFail = 0;
                disableTutorial.is3rdLevelTut = true;
                hideGameObject.isTutorialTrigger = false;
                GameManager.skipcount = 0;
                this.isPause = 0;
                Time.timeScale = 1f;
                GameManager.jungleFreeRevive = 0;
                GameManager.ischance = 2;
                GameManager.isRewardPanelShown = false;
                this.buttonsound.Play();
                GameManager.lastPointPosition = Vector3.zero;
                this.playerBike.GetComponent<Motorcycle_Controller>().audioSource.Stop();
                GameManager.currentTimer = 0f;
                this.loading.SetActive(true);
                this.completeeeComp.SetActive(false);
                base.Invoke("loadlevel", 0.05f);
            }
            catch(System.Exception)
            {
            }
            // Whichever panel is open, the result is the same: both banner kinds are hidden. Only
            // the order of the two calls differs.
            if (this.LevelPausePanel.activeSelf || this.LevelFailedPanel.activeSelf)
            {
                try
                {
                    _ads_manager.Instance.hideBannerRelatedToSize();
                    _ads_manager.Instance.hideBanner();
                }
                catch (System.Exception)
                {
                }
            }
            else if (this.LevelCompletepanel.activeSelf)
            {
                try
                {
                    _ads_manager.Instance.hideBanner();
                    _ads_manager.Instance.hideBannerRelatedToSize();
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                try
                {
                    _ads_manager.Instance.hideBannerRelatedToSize();
                    _ads_manager.Instance.hideBanner();
                }
                catch (System.Exception)
                {
                }
            }
        }
		else if (btnName == "Pause")
		{
			// Pause stops music and every sound, and hides the HUD. The held-input flags are
			// cleared because the hidden buttons can no longer release them.
			if (this.gamePlayeAudio != null)
			{
				this.gamePlayeAudio.Stop();
			}
			AudioListener.pause = true;
			this.HUDPanel.SetActive(false);
			this.isRightside = false;
			this.isleftside = false;
			this.isThrottleforward = false;
			this.isBrakebackward = false;
			if (this.LevelPausePanel != null)
			{
				this.LevelPausePanel.SetActive(true);
			}
			if (this.playerBike.GetComponent<Motorcycle_Controller>() != null)
			{
				this.playerBike.GetComponent<Motorcycle_Controller>().audioSource.Stop();
			}
			// Time freezes 0.1 s later through gameHault, which also counts the pause for ad
			// purposes.
			base.Invoke("gameHault", 0.1f);
			base.Invoke("PauseDelay", 0.7f);
            Analytics.CustomEvent("pause", new Dictionary<string, object>
			{
				{
					"level_index",
					MainMenu.CurrentLevel
				}
			});
			try
			{
				_ads_manager.Instance._show_admob_Banner_according_deviceSize(AdPosition.TopRight);
			}
			catch (Exception)
			{
			}
		}
		else if (btnName == "Resume")
		{
			// timeScale is set to 1 at both the start and the end of this block. Music and bike
			// sound restart only when music is on; otherwise only the listener follows the sound
			// setting.
			try
			{
				Time.timeScale = 1f;
				if (MainMenu.musiconoff)
				{
					try
					{
						if (this.gamePlayeAudio != null)
						{
							this.gamePlayeAudio.Play();
						}
						if (this.playerBike.GetComponent<Motorcycle_Controller>() != null)
						{
							this.playerBike.GetComponent<Motorcycle_Controller>().audioSource.Play();
						}
					}
					catch (Exception)
					{
					}
				}
				if (MainMenu.soundonoff)
				{
					try
					{
						AudioListener.pause = false;
					}
					catch (Exception)
					{
					}
				}
				else
				{
					try
					{
						AudioListener.pause = true;
					}
					catch (Exception)
					{
					}
				}
				Time.timeScale = 1f;
                // After a crash the HUD stays hidden on resume, so the crash flow keeps control of
                // the screen.
                if (!Motorcycle_Controller.crash)
                {
                    this.HUDPanel.SetActive(true);
                }
				this.LevelPausePanel.SetActive(false);
				this.buttonsound.Play();
            }
			catch (Exception)
			{
			}
			try
			{
				_ads_manager.Instance.DesBannerRelatedToSize();
			}
			catch (Exception)
			{
			}
		}
		else if (btnName == "adButton")
		{
			// Opens the advertised game's listing externally, then leaves to the scene one build
			// index below.
			try
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.othergame&referrer=utm_source=Bike");
				this.loading.SetActive(true);
				this.staticAdComp.SetActive(false);
				SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
			}
			catch (Exception)
			{
			}
		}
		else if (btnName == "adClose")
		{
			try
			{
				this.staticAdComp.SetActive(false);
				this.loading.SetActive(true);
				SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
			}
			catch (Exception)
			{
			}
		}
		else if (btnName == "Next")
		{
            // Same reset as Retry, and it also clears skipcount, isFail and the remove-ads-once
            // flag, so the next level starts with a clean record.
            try
            {
                GameManager.ischance = 2;
                GameManager.jungleFreeRevive = 0;
                GameManager.skipcount = 0;
                this.buttonsound.Play();
                GameManager.isRespawn = false;
                GameManager.isRewardPanelShown = false;
                GameManager.lastPointPosition = Vector3.zero;
                GameManager.currentTimer = 0f;
                GameManager.isFail = 0;
                this.completeeeComp.SetActive(false);
                GameManager.isRemoveAdsOnce = false;
                // After level 23 the end-of-game ad screen opens instead of another level, and
                // CurrentLevel is left as it is.
                if (MainMenu.CurrentLevel >23)
                {
                    this.staticAdComp.SetActive(true);
                    this.completeeeComp.SetActive(false);
                }
                else
                {
                    this.loading.SetActive(true);
                    this.completeeeComp.SetActive(false);
                    // The same gameplay scene is reloaded for every level; Awake picks the level
                    // prefab from CurrentLevel. The increment below still takes effect before the
                    // new scene's Awake, because the load happens on the next frame.
                    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex );
                    MainMenu.CurrentLevel++;
                    Analytics.CustomEvent("level_start_29", new Dictionary<string, object>
                    {
                        {
                            "level_index",
                            MainMenu.CurrentLevel
                        }
                    });
                }
                GameManager.lastPointPosition = Vector3.zero;
            }
            catch (Exception)
			{
			}
			try
			{
				_ads_manager.Instance.hideBanner();
				_ads_manager.Instance.hideBannerRelatedToSize();
			}
			catch (Exception)
			{
			}
		}
		else if (btnName == "reward")
		{
			_ads_manager.Instance._show_rewarded_unity_admob(true);
		}
		else if (btnName == "WatchVideo")
		{
			// A revive reload. It costs one star, not going below 0, and marks a respawn so Start
			// places the bike at lastPointPosition. currentTimer is left untouched, so the elapsed
			// time carries over. complete_panel_coins_scenerio later sets star again from the
			// timer.
			this.loading.SetActive(true);
			if (GameManager.star > 0)
			{
				GameManager.star--;
			}
			GameManager.isRespawn = true;
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
		}
		else if (btnName == "control")
		{
			// Toggles between 0 and 1. The sprite is chosen from the new value, worked out from
			// the old one, and the bike controller then rereads the preference.
			int control = PlayerPrefs.GetInt("control");
			PlayerPrefs.SetInt("control", (control == 0) ? 1 : 0);
			this.controlButton.image.sprite = button_tilt[(control == 0) ? 1 : 0];
			this.playerBike.GetComponent<Motorcycle_Controller>().currentControl();
		}
		else if (btnName == "usecoins")
		{
			// Coins are deducted before the revive reload. Example: on level 5 a balance of 5000
			// drops to 1500 and respawns. A balance of 3000 only shows NotEnoughCoins, and nothing
			// is deducted.
			if (PlayerPrefs.GetInt("Coins") >= this.CoinsToRevive)
			{
				this.loading.SetActive(true);
				PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - this.CoinsToRevive);
				this.Buttonsargs("WatchVideo");
			}
			else
			{
				this.NotEnoughCoins.SetActive(true);
			}
		}
		else if (btnName == "SaveSnap")
		{

			// Closes the fail snapshot. Its frame animates closed, the fail panel and banner
			// follow 0.2 s later, and the fail ad follows at 0.55 s. The captured texture is then
			// saved. Allow runs the same steps, Deny skips the save, and CloseSnap uses shorter
			// delays.
			base.Invoke("levelFailed", 0.2f);
			base.Invoke("FailLargeBanner", 0.2f);
			this.BorderImage.transform.parent.gameObject.GetComponent<Animator>().SetTrigger("close");
			base.Invoke("ShowFailAd", 0.55f);
			this.SavePhoto(this.tempPhototexture);

		}
		else if (btnName == "Allow")
		{
			this.AskPermissionPanel.SetActive(false);
			base.Invoke("levelFailed", 0.2f);
			base.Invoke("FailLargeBanner", 0.2f);
			this.BorderImage.transform.parent.gameObject.GetComponent<Animator>().SetTrigger("close");
			base.Invoke("ShowFailAd", 0.55f);
			this.SavePhoto(this.tempPhototexture);
		}
		else if (btnName == "Deny")
		{
			this.AskPermissionPanel.SetActive(false);
			base.Invoke("levelFailed", 0.2f);
			base.Invoke("FailLargeBanner", 0.2f);
			this.BorderImage.transform.parent.gameObject.GetComponent<Animator>().SetTrigger("close");
			base.Invoke("ShowFailAd", 0.55f);


		}
		else if (btnName == "CloseSnap")
		{

			base.Invoke("levelFailed", 0.1f);
			base.Invoke("FailLargeBanner", 0.1f);
			this.BorderImage.transform.parent.gameObject.GetComponent<Animator>().SetTrigger("close");
			base.Invoke("ShowFailAd", 0.5f);

		}
		else if (btnName == "Skip")
		{
			// The flag is raised before the rewarded ad is requested; SkipPanel clears it once the
			// skip is done.
			this.skipAd = true;
			_ads_manager.Instance._show_rewarded_unity_admob(true);
		}
		else if (btnName == "Close")
		{
			this.LevelCompletepanel.GetComponent<Animator>().SetTrigger("_2");
		}
		else if (btnName == "CashDoubler")
		{
			try
			{
				// The flag is raised before the rewarded ad is requested; CashDoublerPanel clears
				// it when it pays out.
				this.doubleCashAd = true;
				Analytics.CustomEvent("cashDoublerVideoLevel" + MainMenu.CurrentLevel, new Dictionary<string, object>
				{
					{
						"index",
						MainMenu.CurrentLevel
					}
				});
				_ads_manager.Instance._show_rewarded_unity_admob(true);
			}
			catch (Exception)
			{
			}
		}
	}

	/// <summary>
	/// Shows all three "not available" notices together for 2 scaled seconds. NoVideoAvailbeHide
	/// then hides them but leaves claimedRewardText off.
	/// </summary>
	public void NoVideoAvailable()
	{
		this.notAvailableSkip.SetActive(true);
		this.notAvailableRevive.SetActive(true);
		this.notAvailableCoin2X.SetActive(true);
		this.claimedRewardText.SetActive(false);
		base.Invoke("NoVideoAvailbeHide", 2f);
	}

	public void NoVideoAvailbeHide()
	{
		this.notAvailableSkip.SetActive(false);
		this.notAvailableRevive.SetActive(false);
		this.notAvailableCoin2X.SetActive(false);
	}

	/// <summary>
	/// The tally in totalText was already credited by the coroutine, so adding it once more makes
	/// the total paid double. Example: a label of 10350 adds 10350 more and then shows 20700. Text
	/// that is not a number makes Convert.ToInt32 throw, and the whole payout is skipped silently.
	/// </summary>
	public void CashDoublerPanel()
	{
		try
		{
			this.doubleCashAd = false;
			int coins = Convert.ToInt32(this.totalText.text);
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + coins);
			this.totalText.text = (coins * 2).ToString();
			this.cashDoubler.SetActive(false);
			this.claimedRewardText.SetActive(true);
			this.cashDoublerEnablerObjects[0].SetActive(true);
			this.cashDoublerEnablerObjects[1].SetActive(true);
			this.cashDoublerEnablerObjects[2].SetActive(true);
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// A skip counts as a finish: "Levels" is raised and the complete event is sent, then the
	/// player moves on through the Next branch. "level_skip" + level number makes the skip event
	/// fire once per level on a device.
	/// </summary>
	public void SkipPanel()
	{
		try
		{
			this.loading.SetActive(true);
			this.watchVideoLoading.SetActive(false);
			if (PlayerPrefs.GetInt("level_skip" + MainMenu.CurrentLevel, 0) == 0)
			{
				Analytics.CustomEvent("level_skip", new Dictionary<string, object>
				{
					{
						"level_index",
						MainMenu.CurrentLevel
					}
				});
				PlayerPrefs.SetInt("level_skip" + MainMenu.CurrentLevel, 1);
			}
			if (MainMenu.CurrentLevel >= PlayerPrefs.GetInt("Levels"))
			{
				PlayerPrefs.SetInt("Levels", MainMenu.CurrentLevel);
			}
			Analytics.CustomEvent("level_complete_29", new Dictionary<string, object>
			{
				{
					"level_index",
					MainMenu.CurrentLevel
				}
			});
			this.Buttonsargs("Next");
			this.skipAd = false;
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Also turns on the first three cashDoublerEnablerObjects and their star effects, so that
	/// array needs at least three entries. A shorter array throws, and the exception is swallowed
	/// partway through.
	/// </summary>
	private void removeAdsAfterSucess()
	{
		try
		{
			this.removeAdPanalAfterSucess.SetActive(true);
			this.cashDoublerEnablerObjects[0].SetActive(true);
			this.cashDoublerEnablerObjects[1].SetActive(true);
			this.cashDoublerEnablerObjects[2].SetActive(true);
			this.cashDoublerEnablerObjects[2].transform.parent.GetComponent<starFxController>().enabled = true;
			this.LevelCompletepanel.transform.GetComponentInChildren<starFxController>().enabled = true;
		}
		catch (Exception)
		{
		}
	}

	public void DiscableControl()
	{
		this.HUDPanel.SetActive(false);
	}

	public void EnableControl()
	{
		this.HUDPanel.SetActive(true);
	}

	/// <summary>
	/// Undoes the remove-ads offer: closes the panel, brings back the HUD hidden by hideHud, and
	/// removes the fade image.
	/// </summary>
	public void CancelRemoveAdPanal()
	{
		try
		{
			this.removeAdPanalAfterSucess.SetActive(false);
			this.HUDPanel.SetActive(true);
			this.blackImage.SetActive(false);
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Sends a counter event and then asks the ads manager for purchase deal 0, the same request
	/// RemoveAds makes without the event.
	/// </summary>
	public void BuyRemoveAdPanal()
	{
		try
		{
			Analytics.CustomEvent("removeAdCompleteCounter", new Dictionary<string, object>
			{
				{
					"index",
					1
				}
			});
			_ads_manager.Instance.inAppDeals(0);
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Started 0.1 s after Pause. Every second pause (2nd, 4th and so on in this scene) also shows
	/// a pause ad, because isPause restarts at 0 in Start. Time is frozen afterwards, so pending
	/// Invoke calls wait until Resume.
	/// </summary>
	private void gameHault()
	{
		this.isPause++;
		if (this.isPause % 2 == 0)
		{
			try
			{
				_ads_manager.Instance._level_pause_ads();
			}
			catch (Exception)
			{
			}
		}
		Time.timeScale = 0f;
	}

	private void Completedelay()
	{
		try
		{
			// Level 1 gets no completion ad; from level 2 on it comes 0.25 s later.
			if (MainMenu.CurrentLevel >= 2)
			{
				base.Invoke("CallCompleteAd", 0.25f);
			}
		}
		catch (Exception)
		{
		}
		Motorcycle_Controller.instance.OnFailAndCompleteHideExaust();
	}

	private void Cameraget()
	{
		// Started by name 0.1 s after a finish; it limits the camera's far clip plane to 25 units.
		this.cam.farClipPlane = 25f;
	}

	private void CallCompleteAd()
	{
		try
		{
			// The inner try keeps an ad failure from skipping the check below it.
			try
			{
				_ads_manager.Instance._level_complete_ads();
			}
			catch (Exception)
			{
			}
			if (MainMenu.CurrentLevel == 500)
			{
				this.removeAdsAfterSucess();
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// A second failure since the last reset (isFail ≥ 2) goes to the photo snapshot 1 s later,
	/// unless the run is finished, and the count starts again. An earlier failure shows the fail
	/// panel at 2 s and the large banner at 1.5 s. Example: the first checkpoint-less crash shows
	/// the panel. A retry keeps isFail, so the next crash takes the snapshot.
	/// </summary>
	private void Faileddelay()
	{
		if (GameManager.isFail >= 2)
		{
			GameManager.isFail = 0;
			if (!this.isFinished)
			{
				base.Invoke("FailSnap", 1f);
			}
			GameManager.skipcount++;
		}
		else
		{
			base.Invoke("levelFailed", 2f);
			GameManager.skipcount++;
			base.Invoke("FailLargeBanner", 1.5f);
		}
		Motorcycle_Controller.instance.OnFailAndCompleteHideExaust();
	}

	/// <summary>
	/// Hides the snapshot frame's container if it is still up, then shows the banner sized for the
	/// device.
	/// </summary>
	private void FailLargeBanner()
	{
		if (this.BorderImage.transform.parent.parent.gameObject.activeSelf)
		{
			this.BorderImage.transform.parent.parent.gameObject.SetActive(false);
		}
		try
		{
			_ads_manager.Instance._show_admob_Banner_according_deviceSize(AdPosition.TopRight);
		}
		catch (Exception)
		{
		}
	}

    /// <summary>
    /// Builds a PNG path under the DCIM folder, four levels above the app's persistent data path.
    /// The width and height only go into the name. The timestamp has one-second resolution, so two
    /// saves in the same second share a name.
    /// </summary>
    public static string ScreenShotName(int width, int height)
	{
		return string.Format("{0}/../../../../DCIM/screen_{1}x{2}_{3}.png", Application.persistentDataPath, width, height, DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
	}

	/// <summary>
	/// Renders one frame of the camera into a 1024×576 RenderTexture and copies it into a
	/// Texture2D. tempPhototexture keeps it for SavePhoto. The camera target and the active
	/// RenderTexture must both be set before ReadPixels and cleared afterwards, or the camera keeps
	/// drawing off-screen. SmoothFollow is turned off so the view stays where the crash happened.
	/// </summary>
	private void FailSnap()
	{
		try
		{
			this.cam.fieldOfView = 40f;
			RenderTexture renderTexture = new RenderTexture(1024, 576, 24);
			this.cam.targetTexture = renderTexture;
			Texture2D texture2D = new Texture2D(1024, 576, TextureFormat.RGB24, false);
			this.cam.Render();
			RenderTexture.active = renderTexture;
			texture2D.ReadPixels(new Rect(0f, 0f, 1024f, 576f), 0, 0);
			this.cam.targetTexture = null;
			RenderTexture.active = null;
			UnityEngine.Object.Destroy(renderTexture);
			texture2D.Apply();
			this.RAWimageBG.GetComponent<RawImage>().texture = texture2D;
			this.tempPhototexture = texture2D;
			this.FlashSnap.SetActive(true);
			this.playerBike.GetComponent<Motorcycle_Controller>().audioSource.Stop();
			this.mainCamera.GetComponent<SmoothFollow>().enabled = false;
			base.Invoke("ShowSnap", 0.5f);
			// The snapshot appears after 0.5 s and closes itself after 2.5 s through HideSnap,
			// unless a button closes it first.
			base.Invoke("HideSnap", 2.5f);

        }
		catch (Exception)
		{
		}
	}

    /// <summary>
    /// Closes the snapshot automatically with the same steps as CloseSnap. If a button already ran
    /// them, levelFailed's guard keeps the panel from opening twice.
    /// </summary>
    private void HideSnap()
    {
		base.Invoke("levelFailed", 0.1f);
		base.Invoke("FailLargeBanner", 0.1f);
		this.BorderImage.transform.parent.gameObject.GetComponent<Animator>().SetTrigger("close");
		base.Invoke("ShowFailAd", 0.5f);
	}

    private void ShowSnap()
	{
		try
		{
			this.BorderImage.transform.parent.GetChild(2).gameObject.SetActive(true);
			this.BorderImage.transform.parent.parent.gameObject.SetActive(true);
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// A null or unreadable texture, or a failed write, is caught and logged. Nothing is retried.
	/// </summary>
	public void SavePhoto(Texture2D screenShot)
	{
		try
		{
			byte[] bytes = screenShot.EncodeToPNG();
			File.WriteAllBytes(GameManager.ScreenShotName(1280, 720), bytes);
		}
		catch (Exception)
		{
			Debug.Log("System.exception");
		}
	}

	/// <summary>
	/// The first forward press starts the level clock. On level 2, while the tutorial is active
	/// (is3rdLevelTut false), pressing throttle hides the overlay and resumes time. Releasing it
	/// after the tutorial trigger has fired shows the overlay again and freezes time.
	/// </summary>
	public void isThrottledefine(bool forward)
	{
		if (forward)
		{
			this.isCompleted = false;
		}
		this.isThrottleforward = forward;
		if (MainMenu.CurrentLevel == 2 && !disableTutorial.is3rdLevelTut)
		{
			if (forward && !hideGameObject.isTutorialTrigger)
			{
				this.trainingLevelThreee.SetActive(false);
				Time.timeScale = 1f;
				HideGameObjectAnimation.ins.isTutorialSecond = true;
			}
			else if (forward && hideGameObject.isTutorialTrigger)
			{
				this.trainingLevelThreee.SetActive(false);
				Time.timeScale = 1f;
				HideGameObjectAnimation.ins.isTutorialSecond = true;
			}
			else if (!forward && hideGameObject.isTutorialTrigger)
			{
				this.trainingLevelThreee.SetActive(true);
				Time.timeScale = 0f;
				HideGameObjectAnimation.ins.isTutorialSecond = true;
			}
		}
	}

	/// <summary>
	/// On level 7, while the brake tutorial flag is set, pressing brake resumes play. Releasing it
	/// freezes time again with only brake usable. Without the flag, any brake event on level 7 sets
	/// timeScale back to 1.
	/// </summary>
	public void isbrakedefine(bool brake)
	{
		this.isBrakebackward = brake;
		if (MainMenu.CurrentLevel == 7)
		{
			if (BrakeTutorialEnable.isBrakeTutorialEnable)
			{
				if (brake)
				{
					this.brakeTrainingLevelSeven.SetActive(false);
					HideGameObjectAnimation.ins.isTutorialSecond = true;
					Time.timeScale = 1f;
				}
				else if (!brake)
				{
					this.EnableBrakeTutorialControls();
					HideGameObjectAnimation.ins.isTutorialSecond = true;
					Time.timeScale = 0f;
				}
			}
			else
			{
				Time.timeScale = 1f;
			}
		}
	}

	/// <summary>
	/// On level 3, while the in-air tutorial is on: before the back-flip object appears, pressing
	/// left resumes play and releasing it freezes time again with only left usable. Once the back
	/// flip shows, the right-button phase begins. isInAir is cleared so this branch does not run
	/// again.
	/// </summary>
	public void isLeftdefine(bool left)
	{
		this.isleftside = left;
		if (MainMenu.CurrentLevel == 3 && TutorialInAirLevel3Enabled.isInAir)
		{
			if (!this.backFlip.activeSelf)
			{
				if (left)
				{
					this.inAirTrainingLevelFour.SetActive(false);
					HideGameObjectAnimation.ins.isTutorialSecond = true;
					Time.timeScale = 1f;
				}
				else if (!left)
				{
					this.EnableInAirTutorial();
					HideGameObjectAnimation.ins.isTutorialSecond = true;
					Time.timeScale = 0f;
				}
			}
			else
			{
				this.inAirTrainingLevelFour.SetActive(false);
				this.inAirTrainingRightButtonLevelFour.SetActive(true);
				this.isInAirRight = true;
				TutorialInAirLevel3Enabled.isInAir = false;
				this.EnableInAirRightButtonTutorial();
				Time.timeScale = 0f;
			}
		}
	}

	/// <summary>
	/// The right-button phase mirrors isLeftdefine and waits for the front-flip object. When that
	/// object appears, the tutorial ends, time resumes, and every control is unlocked.
	/// </summary>
	public void isrightdefine(bool right)
	{
		this.isRightside = right;
		if (MainMenu.CurrentLevel == 3 && this.isInAirRight)
		{
			if (!this.frontFlip.activeSelf)
			{
				if (right)
				{
					this.inAirTrainingLevelFour.SetActive(false);
					this.inAirTrainingRightButtonLevelFour.SetActive(false);
					HideGameObjectAnimation.ins.isTutorialSecond = true;
					Time.timeScale = 1f;
				}
				else if (!right)
				{
					this.EnableInAirRightButtonTutorial();
					HideGameObjectAnimation.ins.isTutorialSecond = true;
					Time.timeScale = 0f;
				}
			}
			else
			{
				Time.timeScale = 1f;
				this.isInAirRight = false;
				this.DisableInAirRightButtonTutorial();
			}
		}
	}

	public void RemoveAds()
	{
		try
		{
			_ads_manager.Instance.inAppDeals(0);
		}
		catch (Exception)
		{
		}
	}

    public void jump()
    {
        try
        {
            // Jumps only when the controller reports ground contact. A single AddForce call in the
            // default force mode applies 10000 upward for one physics step, so the height depends
            // on the body's mass.
            if (this.playerBike.GetComponent<Motorcycle_Controller>().onGround)
            {
                this.playerBike.GetComponent<Motorcycle_Controller>().body.AddForce(Vector3.up * 10000f);
            }
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Turning down a revive clears the snapshot counter and counts toward the skip offer. The
	/// third such count shows the skip-level button and queues a fail ad. The panel switches to its
	/// plain fail view at child 0.
	/// </summary>
	public void cancel()
	{
		GameManager.isFail = 0;
		GameManager.skipcount++;
		this.LevelFailedPanel.transform.GetChild(0).gameObject.SetActive(true);
		if (GameManager.skipcount >= 3)
		{
			this.SkipLevelButton.SetActive(true);
			base.Invoke("ShowFailAd", 0.25f);
		}
		try
		{
			_ads_manager.Instance._show_admob_Banner_according_deviceSize(AdPosition.TopRight);
		}
		catch (Exception)
		{
		}
	}

	private void ShowFailAd()
	{
		try
		{
			_ads_manager.Instance._level_fail_ads();
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Saves the chosen control scheme, applies it to the bike at once, and unfreezes time frozen
	/// while the picker was open.
	/// </summary>
	public void select_a_control(int control)
	{
		try
		{
			PlayerPrefs.SetInt("control", control);
			this.playerBike.GetComponent<Motorcycle_Controller>().currentControl();
			this.controlPanel.SetActive(false);
			Time.timeScale = 1f;
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// A tutorial state machine over four static flags, in this order: accelerate, brake,
	/// left/right, jump. Call it with true to show the first unfinished step; time freezes and
	/// earlier buttons stop taking touches. Call it with false to mark that step done; the earlier
	/// buttons' touches come back and time runs. It only acts while isTutorialInProgress is set,
	/// and a false call clears that flag.
	/// </summary>
	public void tutorialFunction(bool isTutorial = false)
	{
		if (this.isTutorialInProgress)
		{
			if (!isTutorial)
			{
				if (!Motorcycle_Controller.isAccelerateTurorial)
				{
					Motorcycle_Controller.isAccelerateTurorial = true;
				}
				else if (!Motorcycle_Controller.isBrakeTurorial)
				{
					Motorcycle_Controller.isBrakeTurorial = true;
					this.throttleButton.GetComponent<Image>().raycastTarget = true;
				}
				else if (!Motorcycle_Controller.isLeftRightTurorial)
				{
					Motorcycle_Controller.isLeftRightTurorial = true;
					this.throttleButton.GetComponent<Image>().raycastTarget = true;
					this.brakeButton.GetComponent<Image>().raycastTarget = true;
				}
				else if (!Motorcycle_Controller.isJumpTurorial)
				{
					Motorcycle_Controller.isJumpTurorial = true;
					this.throttleButton.GetComponent<Image>().raycastTarget = true;
					this.brakeButton.GetComponent<Image>().raycastTarget = true;
					this.leftRightButton.transform.GetChild(0).GetComponent<Image>().raycastTarget = true;
					this.leftRightButton.transform.GetChild(1).GetComponent<Image>().raycastTarget = true;
				}
				Time.timeScale = 1f;
				this.tutorialScreen.SetActive(false);
				this.isTutorialInProgress = false;
				return;
			}
			this.tutorialScreen.SetActive(true);
			if (!Motorcycle_Controller.isAccelerateTurorial)
			{
				this.throttleButton.SetActive(true);
				this.tutorialScreen.transform.GetChild(1).GetComponent<Animator>().SetBool("throttle", true);
				this.tutorialScreen.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Text>().text = "Press Throttle";
			}
			else if (!Motorcycle_Controller.isBrakeTurorial)
			{
				this.brakeButton.SetActive(true);
				this.throttleButton.GetComponent<Image>().raycastTarget = false;
				this.tutorialScreen.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Text>().text = "Press Brake";
				this.tutorialScreen.transform.GetChild(1).GetComponent<Animator>().SetBool("brake", true);
			}
			else if (!Motorcycle_Controller.isLeftRightTurorial)
			{
				// Control 0 shows the left/right buttons. Otherwise the tilt illustration at child
				// 2 replaces the animation at child 1, and the jump step swaps them back.
				if (PlayerPrefs.GetInt("control") == 0)
				{
					this.tutorialScreen.transform.GetChild(1).GetComponent<Animator>().SetBool("tilt", true);
					this.tutorialScreen.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Text>().text = "Press Left / Right to Balance";
					this.leftRightButton.SetActive(true);
					this.throttleButton.GetComponent<Image>().raycastTarget = false;
					this.brakeButton.GetComponent<Image>().raycastTarget = false;
				}
				else
				{
					this.tutorialScreen.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Text>().text = "Tilt to Balance";
					this.tutorialScreen.transform.GetChild(1).gameObject.SetActive(false);
					this.tutorialScreen.transform.GetChild(2).gameObject.SetActive(true);
					this.throttleButton.GetComponent<Image>().raycastTarget = false;
					this.brakeButton.GetComponent<Image>().raycastTarget = false;
				}
			}
			else if (!Motorcycle_Controller.isJumpTurorial)
			{
				this.tutorialScreen.transform.GetChild(1).gameObject.SetActive(true);
				this.tutorialScreen.transform.GetChild(2).gameObject.SetActive(false);
				this.jumpButton.SetActive(true);
				this.throttleButton.GetComponent<Image>().raycastTarget = false;
				this.brakeButton.GetComponent<Image>().raycastTarget = false;
				this.leftRightButton.transform.GetChild(0).GetComponent<Image>().raycastTarget = false;
				this.leftRightButton.transform.GetChild(1).GetComponent<Image>().raycastTarget = false;
				this.tutorialScreen.transform.GetChild(1).GetComponent<Animator>().SetBool("jump", true);
				this.tutorialScreen.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Text>().text = "Press Jump";
			}
			Time.timeScale = 0f;
		}
	}

	/// <summary>
	/// Seconds of play for the current attempt. Being static, it survives scene reloads. Retry,
	/// Home and Next zero it, but a revive does not.
	/// </summary>
	private static float currentTimer = 0f;

	/// <summary>
	/// Starts at 3 and is reset to 3 by Retry. WatchVideo lowers it, and
	/// complete_panel_coins_scenerio sets it from the clock.
	/// </summary>
	public static int star = 3;

	public Color DaySkyColour;

	public Color DayEquator;

	public Color DayGround;

	public Color NightSkyColour;

	public Color NightEquator;

	public Color NightGround;

	public Material skyboxDAy;

	public Material skyboxNight2;

	public GameObject LevelFailedPanel;

	public GameObject LevelCompletepanel;

	public GameObject LevelPausePanel;

	public GameObject HUDPanel;

	public GameObject blackImage;

	public GameObject lvInsPoint;

	public GameObject playerBike;

	public GameObject playerbikepos;

	public GameObject mainCamera;

	public GameObject staranimated;

	public GameObject lives;

	public GameObject controlPanel;

	public GameObject throttleButton;

	public GameObject brakeButton;

	public GameObject pauseButton;

	public GameObject leftButton;

	public GameObject rightButton;

	public GameObject leftRightButton;

	public GameObject jumpButton;

	public GameObject tutorialScreen;

	public GameObject credits;

	public GameObject NotEnoughCoins;

	public GameObject FlashSnap;

	public GameObject BorderImage;

	public GameObject SkipLevelButton;

	public GameObject RAWimageBG;

	public GameObject SkipLevelRewardedButton;

	/// <summary>
	/// Number of pauses since Start or Home; gameHault shows an ad on even values.
	/// </summary>
	private int isPause;

	/// <summary>
	/// Failures counted by CheckLevelFail since the last reset. At 2, Faileddelay takes the
	/// snapshot route.
	/// </summary>
	private static int isFail = 0;

    private static int isComplete = 0;

    public GameObject[] levels;

	public GameObject[] playerBikessssss;

	public int front_flips;

	public int back_flips;

	public int completeCoins;

	/// <summary>
	/// Three-star time in seconds for each level, indexed by level - 1.
	/// </summary>
	public float[] target_time_for_3_stars;

	/// <summary>
	/// The three-star time plus 17.5 %, rounded; Start computes it.
	/// </summary>
	private float target_time_for_2_stars;

	public Camera cam;

	/// <summary>
	/// The latest fail snapshot, written by FailSnap and saved by SavePhoto.
	/// </summary>
	public Texture2D tempPhototexture;

	public bool skipAd;

	public bool doubleCashAd;

	public Text frontFlipText;

	public Text backFlipText;

	public Text completeNumberText;

	public Text totalTimeText;

	public Text frontFlipCoinsText;

	public Text backFlipCoinsText;

	public Text completeCoinsText;

	public Text totalTimeCoinsText;

	public Text totalText;

	public Text lifeText;

	public Text currentTimeText;

	public Text starTextNeededText;

	public Text UseCoinsText;

	public Text TotalCoinsText;

	/// <summary>
	/// Set by WatchVideo before the reload, and cleared by Retry and Next. It tells Start to spawn
	/// at lastPointPosition.
	/// </summary>
	public static bool isRespawn;

	/// <summary>
	/// The four input flags are set by the define methods and cleared together by Pause.
	/// </summary>
	public bool isThrottleforward;

	public bool isBrakebackward;

	public bool isleftside;

	public bool isRightside;

	/// <summary>
	/// Revive chances for the current run, reset to 2 by Retry, Home and Next. CheckLevelFail uses
	/// one per revive and CheckLevelForJungleFail uses two.
	/// </summary>
	private static int ischance = 2;

	/// <summary>
	/// Failures and declined revives since Home, Next or a finish. At 3 the skip-level button
	/// appears.
	/// </summary>
	private static int skipcount = 0;

	/// <summary>
	/// True while the fail panel shows a revive offer; Update's Escape handling reads it.
	/// </summary>
	public bool isFailRewarded;

	public static bool isRewardPanelShown = false;

	/// <summary>
	/// The last checkpoint reached. Vector3.zero means none, and the fail checks test only x
	/// against 0.
	/// </summary>
	public static Vector3 lastPointPosition = Vector3.zero;

	public AudioSource CompleteSound;

	public AudioSource FailedSound;

	public AudioSource chechkpointsound;

	public AudioSource buttonsound;

	public AudioSource gamePlayeAudio;

	public AudioSource CoinSound;

	public AudioSource FireWorkSound;

	public AudioSource GoodJobSound;

	public Slider playerDirection;

	public Slider checkpoint1;

	public Slider checkpoint2;

	public Slider checkpoint3;

	public Slider checkpoint4;

	public Slider checkpoint5;

	public Material tubeTransparent;

	public Material SkyBoxNew;

	public Sprite[] button_tilt;

	public Button controlButton;

	public Transform completeCamPos;

	public static GameManager instance;

	public bool isTutorialInProgress;

	/// <summary>
	/// True until the first throttle press in this scene; while it is true the clock does not
	/// advance.
	/// </summary>
	public bool isCompleted;

	/// <summary>
	/// When set, levelFailed, CheckLevelForJungleFail and Faileddelay's snapshot step do nothing.
	/// </summary>
	public bool isFinished;

	public int levelNumber;

	/// <summary>
	/// Coin price of a revive, set in Start from the level number.
	/// </summary>
	public int CoinsToRevive;

	public GameObject splash;

	public GameObject staticAdComp;

	public GameObject completeeeComp;

	public GameObject ForceFullyPurchase;

	public GameObject loading;

	public GameObject cashDoubler;

	public GameObject watchVideoLoading;

	/// <summary>
	/// Needs at least three entries; CashDoublerPanel and removeAdsAfterSucess turn on indices 0–2.
	/// </summary>
	public GameObject[] cashDoublerEnablerObjects;

	public GameObject watchVideoButton;

	public GameObject skipButton;

	public GameObject notAvailableSkip;

	public GameObject notAvailableCoin2X;

	public GameObject notAvailableRevive;

	public GameObject AskPermissionPanel;

	public GameObject revivePanal;

	public GameObject Waterrr;

	public static bool isForceFullyPurchasing = false;

	public GameObject removeAdPanalAfterSucess;

	public GameObject trainingLevelThreee;

	public GameObject brakeTrainingLevelSeven;

	public GameObject inAirTrainingLevelFour;

	public GameObject inAirTrainingRightButtonLevelFour;

	public GameObject backFlip;

	public GameObject frontFlip;

	/// <summary>
	/// Marks the right-button phase of the level-3 in-air tutorial; isLeftdefine sets it and
	/// isrightdefine clears it.
	/// </summary>
	private bool isInAirRight;

	/// <summary>
	/// Tutorial objects hidden in Awake and shown by GameManagerTutorialEnable. objects[0]'s parent
	/// carries the Animator they share.
	/// </summary>
	public GameObject[] objects;

	public GameObject rateUsPanelShow;

	/// <summary>
	/// Stops the remove-ads offer from reappearing on reloads of the same level. Levels without the
	/// offer and the Next branch clear it.
	/// </summary>
	private static bool isRemoveAdsOnce = false;

	/// <summary>
	/// Crashes since the last reset on the free-revive course; values up to 3 give a free revive.
	/// </summary>
	public static int jungleFreeRevive = 0;

	public Text doubleCoinText;

	public GameObject claimedRewardText;
}

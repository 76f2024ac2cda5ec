// The menu scene and the services, run through the start's scenes and commands as a player types them.
using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Menu to level 2: garage, Ride, mode 1, Select, a second's wait, a tap on marker 2, then 3 s
	/// for the level to load.
	/// </summary>
	static readonly string[] ToLevel2 = { "click Play", "click Ride", "click Mode1", "click Select", "wait 1", "tap 2", "wait 3" };

	static MainMenu M => MainMenu.Instance;

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 when Coins was never saved, so a new save reads as 0 coins.
	/// </summary>
	static int Coins => PlayerPrefs.GetInt("Coins");

	// The game's statics outlive a scene and a test: set the ones these tests rely on.
	public MenuTests()
	{
		// Sound and music start on and the other two flags start off, whatever an earlier test
		// left in them.
		MainMenu.soundonoff = MainMenu.musiconoff = true;
		MainMenu.toLevelSelection = false;
		GameManager.isForceFullyPurchasing = false;
	}

	[Fact]
	public void MenuShowsCoinsAndStarsAndTheSettingsToggle()
	{
		Play.MenuWith(("Coins", 2500), ("Levels", 1), ("Star1", 3), ("Star2", 2));
		Assert.Equal("2500", M.Totalcoinstxt.text);
		// The saved stars are 3 + 2, shown as 5 out of 75.
		Assert.Equal("5/75", M.totalStar.text);
		Play.Run("click Setting");
		Assert.True(M.SettingPanel.activeSelf);
		// Sound off pauses the audio listener, Music off stops the menu music, and Control stores
		// 1 and shows the control1 sprite.
		Play.Run("click Sound", "click Music", "click Control");
		Assert.False(MainMenu.soundonoff);
		Assert.True(AudioListener.pause);
		Assert.False(MainMenu.musiconoff);
		Assert.False(M.mainmenumusic.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("control"));
		Assert.Equal("control1", M.controlButton.image.sprite.name);
		// Sound is turned back on here; music stays off.
		Play.Run("click Sound", "click SettingBack");
		Assert.False(M.SettingPanel.activeSelf);
		Play.Run(ToLevel2);
		// Coming home from a level with music off must not restart the menu music, and neither
		// must losing and regaining focus; only another Music click does.
		Play.Run("click Pause", "wait 0.2", "click PauseHome", "wait 5");
		Assert.False(M.mainmenumusic.isPlaying);
		Play.Run("focus off", "focus on");
		Assert.False(M.mainmenumusic.isPlaying);
		Assert.False(AudioListener.pause);
		Play.Run("click Setting", "click Music");
		Assert.True(M.mainmenumusic.isPlaying);
	}

	[Fact]
	public void GarageBrowsesBikesBuysOneAndGoesBack()
	{
		// With 50000 coins, bike 1 costs 45000, so Buy leaves 5000 and Ride replaces Buy.
		Play.MenuWith(("Coins", 50000));
		Play.Run("click Play", "click NextBike");
		Assert.True(M.garragePanel.activeSelf);
		Assert.Equal("45000", M.Pricecoinstxt[1].text);
		Assert.True(M.Buybtn.activeSelf);
		Assert.False(M.Ridebtn.activeSelf);
		Play.Run("click Buy");
		Assert.Equal(1, PlayerPrefs.GetInt("Bike1"));
		Assert.Equal("5000", M.Totalcoinstxt.text);
		Assert.True(M.Ridebtn.activeSelf);
		// Bike 2 costs 90000, more than the 5000 left, so Buy opens the deal panel.
		Play.Run("wait 2", "click NextBike", "click Buy");
		Assert.Equal("90000", M.Pricecoinstxt[2].text);
		Assert.True(M.DealPanel.activeSelf);
		Play.Run("click Dealbackbtn", "click GarrageBack");
		Assert.True(M.mainmenuPanel.activeSelf);
		Assert.False(M.garragePanel.activeSelf);
	}

	[Theory]
	[InlineData(1, 45000, true)]
	[InlineData(1, 44999, false)]
	[InlineData(3, 135000, true)]
	public void BikePriceIsItsIndexTimes45000(int bike, int coins, bool bought)
	{
		Play.MenuWith(("Coins", coins));
		Play.Run("click Play");
		// Every switch to the next bike is followed by 2 s before the next click.
		for (int i = 0; i < bike; i++) Play.Run("click NextBike", "wait 2");
		// The price is index × 45000. Bike 1 costs 45000, so 44999 is one short; bike 3 costs
		// 135000, so paying exactly that leaves 0. A failed buy keeps the coins and opens the deal
		// panel.
		Assert.Equal((bike * 45000).ToString(), M.Pricecoinstxt[bike].text);
		Play.Run("click Buy");
		Assert.Equal(bought ? 1 : 0, PlayerPrefs.GetInt("Bike" + bike));
		Assert.Equal(bought ? 0 : coins, Coins);
		Assert.Equal(!bought, M.DealPanel.activeSelf);
	}

	[Fact]
	public void AnOwnedBikeShowsRideAndStaysTheChoiceOnTheNextLaunch()
	{
		Play.MenuWith(("Bike2", 1));
		// Bike2 is already owned, so its page shows Ride and hides both Buy and the price.
		Play.Run("click Play", "click NextBike", "wait 2", "click NextBike");
		Assert.True(M.Ridebtn.activeSelf);
		Assert.False(M.Buybtn.activeSelf);
		Assert.False(M.Pricecoinstxt[2].gameObject.activeSelf);
		// Again relaunches on the same data folder, and after 4 s bike 2 is still the choice, so
		// the choice was saved.
		Play.Again("wait 4");
		Assert.Equal(2, MainMenu.bikeindex);
	}

	[Theory]
	[InlineData(1, "wait 0.1", false)]
	[InlineData(2, "wait 0.1", true)]
	[InlineData(2, "click Ride", false)]
	[InlineData(3, "wait 0.1", false)]
	public void GarageOpensOnEveryLaunchWithTheBikeOfferOnTheSecond(int launch, string then, bool offer)
	{
		// Start counts as launch 1, and each Again adds one launch on the same data; the garage is
		// open after each launch.
		Play.Start("wait 4", "click Play");
		for (int i = 1; i < launch; i++) Play.Again("wait 4", "click Play");
		Assert.True(M.garragePanel.activeSelf);
		// 2.6 s later the bike offer is up only on launch 2, and not when Ride was clicked first.
		Play.Run(then, "wait 2.6");
		Assert.Equal(offer, M.shopInAppPanel.activeSelf);
	}

	[Fact]
	public void RideOpensModesAndSelectOpensTheCityWheel()
	{
		// Without a chosen mode, Select leaves the panel open and the select button is not
		// interactable.
		Play.Menu("click Play", "click Ride", "click Select");
		Assert.True(M.modeSelection.activeSelf);
		Assert.False(M.modeSelection.GetComponent<ModeSelection>().selectButton.interactable);
		Play.Run("click Mode1", "click Select", "wait 1");
		Assert.False(M.modeSelection.activeSelf);
		Assert.True(M.LevelSelectionPanel.activeSelf);
		Assert.True(M.levelselectionenviornement.activeSelf);
		// On a new save only the first marker on the city wheel animates.
		Transform ring = M.levels.transform.GetChild(0);
		Assert.True(ring.GetChild(0).GetComponent<Animator>().enabled);
		Assert.False(ring.GetChild(1).GetComponent<Animator>().enabled);
		// Going back from level selection returns to the garage.
		Play.Run("click LevelSelectionBack");
		Assert.True(M.garragePanel.activeSelf);
		Assert.False(M.LevelSelectionPanel.activeSelf);
	}

	[Theory]
	[InlineData(0, 175f)]
	[InlineData(3, 235f)]
	[InlineData(12, 55f)]
	public void CityWheelTurnsToTheProgress(int levels, float angle)
	{
		Play.MenuWith(("Levels", levels));
		Play.Run("click Play", "click Ride", "click Mode1", "click Select");
		// The three cases fit 175 + 20 × levels wrapped at 360: 12 gives 415, which is 55.
		// DeltaAngle takes the shortest signed difference, so angles either side of 0 compare
		// correctly within 0.01 degrees.
		float turned = M.levels.transform.GetChild(0).localEulerAngles.z;
		Assert.InRange(Math.Abs(Mathf.DeltaAngle(angle, turned)), 0f, 0.01f);
	}

	[Fact]
	public void UnlockAllLevelsOfferShowsOnTheSecondVisitOnly()
	{
		Play.Menu("click Play");
		bool[] shown = new bool[3];
		// Each visit records whether the unlock-all-levels offer is up, then goes back and waits
		// 0.6 s.
		for (int visit = 0; visit < 3; visit++)
		{
			Play.Run("click Ride", "click Mode1", "click Select");
			shown[visit] = M.unlockAllLevelsPanal.activeSelf;
			Play.Run("click LevelSelectionBack", "wait 0.6");
		}
		Assert.Equal(new[] { false, true, false }, shown);
	}

	[Theory]
	[InlineData(18, false)]
	[InlineData(19, true)]
	public void ModeTwoOpensFromProgress19(int levels, bool open)
	{
		Play.MenuWith(("Levels", levels));
		Play.Run("click Play", "click Ride", "click Mode2", "click Select");
		// Mode 2 stays locked at progress 18 and opens the jungle level panel at 19.
		Assert.Equal(!open, M.modeSelection.GetComponent<ModeSelection>().lockButton.activeSelf);
		Assert.Equal(open, M.levelSelectionjunglePanal.activeSelf);
	}

	// The jungle dial's angle and the jungle level buttons follow the progress; a drag turns the dial.
	[Theory]
	[InlineData(19, 0, 90f)]
	[InlineData(20, 1, 90f)]
	[InlineData(22, 3, 198f)]
	[InlineData(24, 5, 17f)]
	public void JungleLevelsUnlockByProgress(int levels, int unlocked, float dial)
	{
		Play.MenuWith(("Levels", levels));
		Play.Run("click Play", "click Ride", "click Mode2", "click Select");
		// The number unlocked is levels − 19: progress 19 unlocks none, 20 one, 22 three and 24
		// five.
		GameObject[] locks = M.levelSelectionjunglePanal.GetComponent<LevelSelection>().lockButtons;
		Assert.Equal(unlocked, locks.Count(l => !l.activeSelf));
		Assert.True(Same(Quaternion.Euler(-94f, -90f, dial), M.levelsJun.transform.rotation));
		// A drag of 30 adds 30 degrees to the dial's z angle.
		Play.Run("drag 30");
		Assert.True(Same(Quaternion.Euler(-94f, -90f, dial + 30f), M.levelsJun.transform.rotation));
		// Level20 logs its start only when at least one jungle level is unlocked, so nothing is
		// logged at progress 19.
		Play.Run("click Level20");
		Assert.Equal(unlocked > 0, Engine.Events.Contains("analytics level_start_29 level_index=20"));
	}

	/// <summary>
	/// q and −q are the same rotation, so the absolute dot is compared; a value above 0.9999 means
	/// the rotations agree within about 1.6 degrees.
	/// </summary>
	static bool Same(Quaternion a, Quaternion b) => Math.Abs(Quaternion.Dot(a, b)) > 0.9999f;

	[Fact]
	public void TappingACityLevelLoadsItWithTheChosenBike()
	{
		Play.MenuWith(("Levels", 3), ("Bike1", 1));
		Play.Run("click Play", "click NextBike", "click Ride", "click Mode1", "click Select", "wait 1", "tap 2");
		// The tap shows the loading panel and logs the start at once. 2.1 s later, build index 3
		// is active with level 2 and bike 1 recorded.
		Assert.True(M.LoadingPanel.activeSelf);
		Assert.Contains("analytics level_start_29 level_index=2", Engine.Events);
		Play.Run("wait 2.1");
		Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(2, MainMenu.CurrentLevel);
		Assert.Equal(1, MainMenu.CurrentBike);
		Assert.NotNull(Play.Find("Level2(Clone)"));
		Assert.NotNull(Play.Find("Bike1(Clone)"));
	}

	[Fact]
	public void EscapeClosesTheTopPanelThenAsksToQuit()
	{
		// Escape closes the top panel each time: first settings, then the garage, back to the main
		// panel; on the main panel it opens the quit prompt.
		Play.Menu("click Setting", "press Escape");
		Assert.False(M.SettingPanel.activeSelf);
		Play.Run("click Play", "press Escape");
		Assert.False(M.garragePanel.activeSelf);
		Assert.True(M.mainmenuPanel.activeSelf);
		Play.Run("press Escape");
		Assert.True(M.QuitPanel.activeSelf);
		Play.Run("click No");
		Assert.False(M.QuitPanel.activeSelf);
		// Quit then Yes requests the engine to quit, and quit is the last logged event.
		Play.Run("click Quit", "click Yes", "wait 0.2");
		Assert.True(Engine.quitRequested);
		Assert.Equal("quit", Engine.Events.Last());
	}

	[Fact]
	public void FreeCoinsFromYouTubeOnceAndTheWeeklyPanel()
	{
		// YouTube opens its url, pays 1000 once and disables the button; the relaunch later checks
		// that it stays disabled.
		Play.Menu("click Free", "click YouTube");
		Assert.Contains("url https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID", Engine.Events);
		Assert.Equal("1000", M.Totalcoinstxt.text);
		Assert.False(M.youtubeButton.interactable);
		// Twitter with an immediate return pays nothing and shows the no-reward notice, so the
		// coins stay at 1000.
		Play.Run("click Twitter", "focus off", "focus on");
		Assert.True(M.noTwitterReward.activeSelf);
		Assert.Equal(1000, Coins);
		// Reward opens the weekly panel, and CloseReward hides it within 0.3 s.
		Play.Run("click NoRewardOk", "click FreeBack", "click Reward");
		Assert.True(M.weeklyRewardPanel.activeSelf);
		Play.Run("click CloseReward", "wait 0.3");
		Assert.False(M.weeklyRewardPanel.activeSelf);
		Play.Again("wait 4");
		Assert.False(M.youtubeButton.interactable);
	}

	[Theory]
	[InlineData("Twitter", 6, true)]
	[InlineData("Facebook", 5, true)]
	[InlineData("Facebook", 4, false)]
	public void SocialRewardNeedsFiveSecondsAway(string button, int away, bool paid)
	{
		Play.Menu("click Free", "click " + button, "focus off");
		// startTime is moved back by away seconds while unfocused. The reward needs at least 5 s
		// away: 6 and 5 pay 1000, 4 pays nothing.
		M.startTime = DateTime.Now.AddSeconds(-away);
		Play.Run("focus on");
		Assert.Equal(paid ? 1000 : 0, Coins);
		Assert.Equal(paid, M.ClaimTwitterReward.activeSelf);
		Assert.Equal(!paid, M.noTwitterReward.activeSelf);
		// A paid visit also stores the button name plus Clicked as 1.
		Assert.Equal(paid ? 1 : 0, PlayerPrefs.GetInt(button + "Clicked"));
	}

	[Fact]
	public void UnpaidPurchasesGrantNothing()
	{
		// With payNext unset, all three purchases fail, and no flag, bike or coin is granted.
		Play.Menu("click RemoveAds", "click SpecialDeal", "click Play", "click UnlockAllBikes");
		Assert.Contains("purchase removeads failed", Engine.Events);
		Assert.Contains("purchase specialdeal failed", Engine.Events);
		Assert.Contains("purchase unlockallbikes failed", Engine.Events);
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));
		Assert.Equal(0, PlayerPrefs.GetInt("Bike3"));
		Assert.Equal(0, Coins);
		Assert.True(M.removeadsbtn.activeSelf);
	}

	[Fact]
	public void PaidRemoveAdsHidesTheBannersForGood()
	{
		Play.Menu();
		// payNext makes the next purchase pay.
		StoreStandIn.payNext = true;
		Play.Run("click RemoveAds");
		Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
		Assert.False(M.removeadsbtn.activeSelf);
		// Remove-ads hides the 320x50 banner, and no banner shows on the panels opened afterwards.
		Assert.Equal("banner hidden 320x50", Engine.Events.Last(e => e.StartsWith("banner")));
		int seen = Engine.Events.Count;
		Play.Run("click Play", "click Ride");
		// Only events logged after seen are checked.
		Assert.DoesNotContain(Engine.Events.Skip(seen), e => e.StartsWith("banner shown"));
	}

	[Theory]
	[InlineData("Deal1", 5500)]
	[InlineData("Deal2", 10000)]
	[InlineData("Deal3", 15500)]
	public void PaidCoinPackAddsItsCoins(string deal, int coins)
	{
		Play.Menu("click Cashadd");
		StoreStandIn.payNext = true;
		Play.Run("click " + deal);
		// Each pack logs its coin count as paid and adds exactly that amount to a balance of 0.
		Assert.Contains("purchase coins" + coins + " paid", Engine.Events);
		Assert.Equal(coins, Coins);
		Assert.Equal(coins.ToString(), M.Totalcoinstxt.text);
	}

	[Theory]
	[InlineData(20, "click Play", "click Ride", "click UnlockModes")]
	[InlineData(24, "click Play", "click Ride", "click Mode1", "click Select", "click UnlockAllLevels")]
	public void PaidUnlockSetsTheLevelsAndReloadsTheMenu(int levels, params string[] path)
	{
		// Every click but the last leads to the offer; payNext is set just before the last click,
		// the purchase.
		Play.Menu(path[..^1]);
		StoreStandIn.payNext = true;
		Play.Run(path[^1], "wait 0.1");
		// Levels becomes 20 for the modes unlock and 24 for all levels, and scene 2 has loaded
		// twice: at boot and again after the purchase.
		Assert.Equal(levels, PlayerPrefs.GetInt("Levels"));
		Assert.Equal(2, Engine.Events.Count(e => e == "scene 2 loaded"));
		Assert.False(M.unlockbutton1.activeSelf);
	}

	[Fact]
	public void PaidUnlockAllBikesOwnsEveryBike()
	{
		Play.Menu("click Play", "click NextBike");
		StoreStandIn.payNext = true;
		Play.Run("click UnlockAllBikes", "wait 0.3");
		// Bike0 to Bike3 are all owned and BikeModels is 1; Ride shows, and Buy and the unlock-all
		// button hide.
		Assert.All(Enumerable.Range(0, 4), b => Assert.Equal(1, PlayerPrefs.GetInt("Bike" + b)));
		Assert.Equal(1, PlayerPrefs.GetInt("BikeModels"));
		Assert.True(M.Ridebtn.activeSelf);
		Assert.False(M.Buybtn.activeSelf);
		Assert.False(M.unlockAllBikeButton.activeSelf);
	}

	[Fact]
	public void PaidSpecialDealGivesCoinsABikeAndNoAds()
	{
		Play.Menu();
		StoreStandIn.payNext = true;
		Play.Run("click SpecialDeal");
		// The deal grants 15000 coins, Bike2 and RemoveAds, then hides its own button.
		Assert.Equal(15000, Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("Bike2"));
		Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
		Assert.False(M.specaildeal.activeSelf);
	}

	[Fact]
	public void FinishedVideoPaysAndNoVideoShowsTheNoticeFor2Seconds()
	{
		// A finished rewarded video pays 1000.
		Play.Menu("click WatchVideo", "wait 0.3");
		Assert.Contains("unity ad shown rewardedVideo", Engine.Events);
		Assert.Equal("1000", M.Totalcoinstxt.text);
		// With neither network available, the next click pays nothing and shows notice 0, which is
		// gone again after 0.3 + 1.8 = 2.1 s.
		Advertisement.available = false;
		RewardBasedVideoAd.available = false;
		Play.Run("click WatchVideo", "wait 0.3");
		Assert.Equal(1000, Coins);
		Assert.True(M.notAvailableRew[0].activeSelf);
		Play.Run("wait 1.8");
		Assert.False(M.notAvailableRew[0].activeSelf);
	}

	[Fact]
	public void AdMobVideoPaysWhenUnityAdsIsNotReady()
	{
		Play.Menu();
		// With only Unity Ads unavailable, the AdMob rewarded video is shown and pays 1000.
		Advertisement.available = false;
		Play.Run("click WatchVideo", "wait 0.3");
		Assert.Contains("rewarded video shown", Engine.Events);
		Assert.Equal(1000, Coins);
	}

	[Fact]
	public void ShareButtonCountsDownThenUnlocks()
	{
		Play.Menu();
		// On a new save the share button is locked and its label starts with 00:00:0.
		UnityEngine.UI.Text label = M.Sharebutton.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>();
		Assert.False(M.Sharebutton.interactable);
		Assert.StartsWith("00:00:0", label.text);
		// shareTime uses the MM/dd/yyyy HH:mm:ss format. A start 7 s ago unlocks the button within
		// 0.1 s, sets the label to SHARE and deletes the key.
		PlayerPrefs.SetString("shareTime", DateTime.Now.AddSeconds(-7).ToString("MM/dd/yyyy HH:mm:ss"));
		Play.Run("wait 0.1");
		Assert.True(M.Sharebutton.interactable);
		Assert.Equal("SHARE", label.text);
		Assert.False(PlayerPrefs.HasKey("shareTime"));
	}

	[Theory]
	[InlineData(5, 2, false)]
	[InlineData(60, 30, false)]
	[InlineData(60, 62, true)]
	public void ShareCooldownRunsFromItsStoredStart(int cooldown, int ago, bool open)
	{
		Play.Menu();
		// The button opens only once the stored start is older than the cooldown: 2 s of 5 and 30
		// of 60 stay locked, while 62 of 60 opens.
		_ads_manager.Instance.RewardAfter_inSeconds = cooldown;
		PlayerPrefs.SetString("shareTime", DateTime.Now.AddSeconds(-ago).ToString("MM/dd/yyyy HH:mm:ss"));
		Play.Run("wait 0.1");
		Assert.Equal(open, M.Sharebutton.interactable);
		Assert.Equal(open, _ads_manager.Instance.isSharable);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void AdsShowAroundALevelUnlessRemoved(int removed)
	{
		// RateusDone 1 is the value the Rate answers store; RemoveAds 1 must suppress every ad
		// counted below.
		Play.MenuWith(("Levels", 3), ("RateusDone", 1), ("RemoveAds", removed));
		Play.Run(ToLevel2);
		// Two pauses, then the finish at x 300. With ads on, both banners show and exactly one
		// Unity Ads video and one interstitial are logged.
		Play.Run("click Pause", "wait 0.3", "click Resume", "wait 0.3", "click Pause", "wait 0.3", "click Resume");
		Play.Run("move Bike0(Clone) 300 0 0", "wait 10");
		Assert.True(GameManager.instance.LevelCompletepanel.activeSelf);
		bool ads = removed == 0;
		Assert.Equal(ads, Engine.Events.Contains("banner shown 320x50 TopLeft"));
		Assert.Equal(ads, Engine.Events.Contains("banner shown 300x250 TopRight"));
		Assert.Equal(ads ? 1 : 0, Engine.Events.Count(e => e == "unity ad shown video"));
		Assert.Equal(ads ? 1 : 0, Engine.Events.Count(e => e == "interstitial shown"));
	}

	[Fact]
	public void InterstitialAfterAFailedLevel()
	{
		Play.MenuWith(("Levels", 3));
		Play.Run(ToLevel2);
		// Turned over at x 20 and height 1, the bike fails; after a retry it fails again, and
		// level_fail and an interstitial are logged.
		Play.Run("move Bike0(Clone) 20 1 0 180", "wait 5", "click FailRetry", "wait 3", "move Bike0(Clone) 20 1 0 180", "wait 5");
		Assert.Contains("analytics level_fail level_index=2", Engine.Events);
		Assert.Contains("interstitial shown", Engine.Events);
	}

	[Fact]
	public void LosingFocusPausesAudioAndTimeInTheMenu()
	{
		// In the menu, losing focus pauses the listener, time and the music, and regaining focus
		// restores all three.
		Play.Menu("focus off");
		Assert.True(AudioListener.pause);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(M.mainmenumusic.isPlaying);
		Play.Run("focus on");
		Assert.False(AudioListener.pause);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(M.mainmenumusic.isPlaying);
	}

	[Theory]
	[InlineData(false, 1f)]
	[InlineData(true, 0f)]
	public void RegainingFocusInALevelResumesTimeUnlessPaused(bool paused, float scale)
	{
		Play.MenuWith(("Levels", 3));
		Play.Run(ToLevel2);
		// In a level, losing focus stops time either way; regaining focus resumes time only when
		// the game was not paused.
		if (paused) Play.Run("click Pause", "wait 0.3");
		Play.Run("focus off");
		Assert.True(AudioListener.pause);
		Assert.Equal(0f, Time.timeScale);
		Play.Run("focus on");
		Assert.Equal(scale, Time.timeScale);
	}
}

// The start's scenes: the game's four scenes and its prefabs, built in code from the game's own classes, holding just
// what the scripts use. Art is a blank placeholder: plain materials, sprites and sounds with nothing in them.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Each scene builder makes its objects in code, assigns them to the game scripts' fields and wires
/// button listeners straight to the scripts' methods. Creation order fixes the child indices that
/// the comments below name.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Levels sizes the city markers, level prefabs, spawn points, star times and coin table. Bikes
	/// sizes the garage models, price texts and bike prefabs.
	/// </summary>
	public const int Levels = 24, Bikes = 4;

	public static void Register()
	{
		// The index is the number that Engine.LoadScene takes; Program loads scene 0 at start.
		Engine.RegisterScene(0, Boot);
		Engine.RegisterScene(1, AdsManager);
		Engine.RegisterScene(2, Menu);
		Engine.RegisterScene(3, Level);
	}

	// Building blocks.

	static GameObject Go(string name, Transform parent, Vector3 at = default, bool active = true, string tag = null)
	{
		var g = new GameObject(name);
		if (tag != null) g.tag = tag;
		// SetParent with false keeps local values, so at is local to the parent, or a world
		// position when there is none. The default puts the object at the parent's origin.
		if (parent != null) g.transform.SetParent(parent, false);
		g.transform.localPosition = at;
		// Deactivated last, after tag, parent and position are set.
		if (!active) g.SetActive(false);
		return g;
	}

	static GameObject Ui(string name, Transform parent, bool active = true)
	{
		GameObject g = Go(name, parent, default, active);
		// The Image is a Graphic, the component Program's Hit looks for, so a plain panel can be
		// the topmost target of a tap.
		g.AddComponent<Image>();
		return g;
	}

	static Text Txt(string name, Transform parent, string text = "", bool active = true)
	{
		// Text is also a Graphic, so a label can be the target a tap finds.
		Text t = Go(name, parent, default, active).AddComponent<Text>();
		t.text = text;
		return t;
	}

	static Button Btn(string name, Transform parent, UnityAction click, bool active = true)
	{
		Button b = Ui(name, parent, active).AddComponent<Button>();
		// With a null click no listener is added. Lock buttons, Mode2Lock and the HUD hold buttons
		// are built this way.
		if (click != null) b.onClick.AddListener(click);
		return b;
	}

	// A HUD hold button: finger down and up call hold(true) and hold(false).
	static GameObject Hold(string name, Transform parent, Action<bool> hold)
	{
		// The Button has no listener, so a click runs nothing; a finger reaches it only through
		// the trigger that Program's Hold calls.
		GameObject g = Btn(name, parent, null).gameObject;
		EventTrigger trigger = g.AddComponent<EventTrigger>();
		foreach (EventTriggerType id in new[] { EventTriggerType.PointerDown, EventTriggerType.PointerUp })
		{
			var entry = new EventTrigger.Entry { eventID = id };
			// The foreach variable is fresh on each pass, so each entry compares its own id: the
			// down entry calls hold(true) and the up entry calls hold(false).
			entry.callback.AddListener(data => hold(id == EventTriggerType.PointerDown));
			trigger.triggers.Add(entry);
		}
		return g;
	}

	// A slider laid out as the engine's: background, fill area, and the handle under child 2.
	static Slider Bar(string name, Transform parent)
	{
		GameObject g = Go(name, parent);
		// Children in order: Background 0, Fill Area 1, Handle Slide Area 2. Adding a child before
		// these would move the handle off index 2.
		Ui("Background", g.transform);
		Ui("Fill Area", g.transform);
		Ui("Handle", Go("Handle Slide Area", g.transform).transform);
		return g.AddComponent<Slider>();
	}

	static AudioSource Sound(string name, Transform parent) => Go(name, parent).AddComponent<AudioSource>();

	static BoxCollider Box(GameObject g, Vector3 size, bool trigger = true)
	{
		BoxCollider box = g.AddComponent<BoxCollider>();
		box.size = size;
		// Trigger by default. Pass false for solid boxes such as level markers, ground and bike
		// parts.
		box.isTrigger = trigger;
		return box;
	}

	static Animator Anim(GameObject g, bool enabled = true)
	{
		Animator a = g.AddComponent<Animator>();
		// enabled false builds an animator that starts off, as the level markers, jungle levels
		// and several track zones use.
		a.enabled = enabled;
		return a;
	}

	/// <summary>
	/// Sprites("sound", 2) gives two blank sprites named sound0 and sound1.
	/// </summary>
	static Sprite[] Sprites(string name, int count) => Enumerable.Range(0, count).Select(i => new Sprite { name = name + i }).ToArray();

	static Camera Cam(string name, Transform parent, string tag = null, bool active = true)
	{
		return Go(name, parent, default, active, tag).AddComponent<Camera>();
	}

	/// <summary>
	/// The action captures g and the flag; open buttons pass true and close buttons pass false.
	/// </summary>
	static UnityAction Show(GameObject g, bool active) => () => g.SetActive(active);

	// Scene 0: the boot scene.
	static void Boot()
	{
		// Scene 0 holds only the loadScene script.
		Go("loadScene", null).AddComponent<loadScene>();
	}

	// Scene 1: the ads manager, kept across scenes, with the store.
	static void AdsManager()
	{
		GameObject g = Go("_ads_manager", null);
		_ads_manager ads = g.AddComponent<_ads_manager>();
		ads._admob_App_id = "ca-app-pub-0000000000000000~0000000000";
		ads._admob_Banner = "banner-unit";
		// The chained assignment gives the interstitial and the pause interstitial the same unit
		// string.
		ads._admob_Interstitial = ads.admob_interstital_pause = "interstitial-pause-unit";
		ads.admob_interstital_fail = "interstitial-fail-unit";
		ads._admob_interstital_complete = "interstitial-complete-unit";
		ads._admob_Rewarded = "rewarded-unit";
		ads._admob_native_ID = "native-unit";
		ads._unity_id = "1234567";
		ads.RewardAfter_inSeconds = 5;
		ads.loadingTime = 3;
		// The purchase script shares the ads object and gets eight product keys.
		g.AddComponent<InappPurchasing>().InappKeys = new[] { "removeads", "unlockalllevels", "unlockallbikes", "coins5500", "coins10000", "coins15500", "specialdeal", "unlockmodes" };
	}

	// Scene 2: the menu, the garage, mode and level selection.
	static void Menu()
	{
		MainMenu m = Go("MainMenu", null).AddComponent<MainMenu>();
		Go("PlayScript", null).AddComponent<PlayScript>();
		// The menu music loops and starts playing as the scene is built.
		m.mainmenumusic = Sound("MenuMusic", null);
		m.mainmenumusic.loop = true;
		m.mainmenumusic.Play();
		m.buttonsounds = Sound("ButtonSound", null);

		// Cameras: the menu's animated camera, and the main camera that the garage and level selection move.
		m.mainmenucam2nd = Cam("MenuCamera", null).gameObject;
		Anim(m.mainmenucam2nd);
		// The MainCamera-tagged camera starts inactive, while MenuCamera is active from the start.
		m.mainCamera = Cam("Main Camera", null, "MainCamera", false).gameObject;
		m.mainCamera.AddComponent<TCP2_CameraDepth>();
		m.pivot_Camera = Go("CameraPivot", null, new Vector3(0f, 4f, -10f)).transform;
		m.MainMenuCamera = m.mainmenucam2nd.transform;
		// At y 40 and turned 90° about x, this pose looks straight down.
		m.levelsCamera = Go("LevelsCameraPose", null, new Vector3(0f, 40f, 0f));
		m.levelsCamera.transform.eulerAngles = new Vector3(90f, 0f, 0f);
		m.CameraPosmainmenu = Go("CameraPosMenu", null);
		m.camPosShop = Go("CameraPosShop", null);
		m.CamPoslevelseletion = Go("CameraPosLevels", null);
		m.animationcam = Go("AnimationCamera", null);

		// Environments.
		m.mainmenuEnviornment = Go("MenuEnvironment", null);
		m.animatedbike = Go("AnimatedBike", m.mainmenuEnviornment.transform);
		m.simplebike = Go("SimpleBike", m.mainmenuEnviornment.transform);
		m.bikepos = Go("BikePosition", m.mainmenuEnviornment.transform);
		m.shopenviornment = Go("GarageEnvironment", null, default, false);
		Transform stands = Go("BikeStands", m.shopenviornment.transform).transform;
		m.bikemodels = new GameObject[Bikes];
		for (int i = 0; i < Bikes; i++)
		{
			// Models sit 5 units apart on x, so BikeModel2 is at x 10. Each model gets a Seat one
			// unit above it.
			m.bikemodels[i] = Go("BikeModel" + i, stands, new Vector3(i * 5f, 0f, 0f));
			Anim(m.bikemodels[i]);
			Go("Seat", m.bikemodels[i].transform, new Vector3(0f, 1f, 0f));
		}

		// The city level wheel: 24 markers on a ring, seen from above by the level-selection camera.
		m.levelselectionenviornement = Go("CityEnvironment", null, default, false);
		// levels and LevelSelection are the same object. Turning it 90° about x lays the ring's XY
		// plane flat.
		m.levels = m.LevelSelection = Go("CityWheel", m.levelselectionenviornement.transform);
		m.levels.transform.eulerAngles = new Vector3(90f, 0f, 0f);
		Transform ring = Go("Ring", m.levels.transform).transform;
		for (int i = 0; i < Levels; i++)
		{
			// Steps of 15° go once around the radius-15 ring, since 24 × 15 = 360. Marker 7 (i =
			// 6) is at 90°, about (0, 15, 0) before the wheel's turn.
			float a = i * 15f * Mathf.Deg2Rad;
			// Markers are named "1" to "24" and all share the tag "Level1". Each has a solid box,
			// an animator that starts off, and three hidden stars.
			GameObject marker = Go((i + 1).ToString(), ring, new Vector3(15f * (float)Math.Cos(a), 15f * (float)Math.Sin(a), 0f), true, "Level1");
			Box(marker, new Vector3(2f, 2f, 2f), false);
			Anim(marker, false);
			Transform stars = Go("stars", marker.transform).transform;
			for (int j = 0; j < 3; j++) Go("star" + (j + 1), stars, default, false);
		}

		// The jungle dial with its five level animators.
		m.LevelSelectionJungleEnv = Go("JungleEnvironment", null, default, false);
		m.levelsJun = Go("JungleDial", m.LevelSelectionJungleEnv.transform);
		m.levelsJun.AddComponent<BikeRotationScript>();
		// Range(20, 5) yields 20 to 24, giving JungleLevel20 to JungleLevel24.
		m.levelsJungle = Enumerable.Range(20, 5).Select(n => Anim(Go("JungleLevel" + n, m.levelsJun.transform), false)).ToArray();
		// Coins for levels 1 to 24 are n × 100: 100, 200, up to 2400.
		m.Coins = Enumerable.Range(1, Levels).Select(n => n * 100).ToArray();

		// The menu's screens.
		Transform canvas = Go("Canvas", null).transform;
		// Every menu screen is a child of this one Canvas, which look prints when given no name.
		m.blackAnim = Anim(Ui("Black", canvas));
		m.mainmenuPanel = Ui("MainMenuPanel", canvas);
		Anim(m.mainmenuPanel);
		Transform menu = m.mainmenuPanel.transform;
		m.anim = Anim(Go("MenuButtons", menu));
		m.Totalcoinstxt = Txt("Coins", menu);
		m.totalStar = Txt("Stars", menu);
		Btn("Play", menu, () => m.buttonsargs("play"));
		m.settingbtn = Btn("Setting", menu, () => m.buttonsargs("Setting")).gameObject;
		m.quitbtn = Btn("Quit", menu, () => m.buttonsargs("Quit")).gameObject;
		m.removeadsbtn = Btn("RemoveAds", menu, m.removeAds).gameObject;
		m.rateusbtn = Btn("RateUs", menu, () => m.buttonsargs("RateUs")).gameObject;
		m.Sharebutton = Btn("Share", menu, m.share);
		m.sharebtn = m.Sharebutton.gameObject;
		Txt("ShareText", m.sharebtn.transform, "SHARE");
		m.specaildeal = Btn("SpecialDeal", menu, m.SpecialDeal).gameObject;
		Btn("Reward", menu, m.RewardButton);
		Btn("WatchVideo", menu, m.WatchVideoReward);
		Btn("Cashadd", menu, () => m.buttonsargs("Cashadd"));
		m.notAvailableRew = new[] { Txt("NoVideo", menu, "Video not available", false).gameObject, Ui("NoVideoIcon", menu, false) };
		m.Mainmenu_obj = new[] { m.settingbtn, m.quitbtn };

		// FreePanel and PremiumPanel are built active and are shown and hidden by Show actions.
		// Most other screens start inactive.
		m.freePanel = Ui("FreePanel", canvas);
		// The Free button sits on the menu panel, while the panel it opens is the menu panel's
		// sibling under the Canvas.
		Btn("Free", menu, Show(m.freePanel, true));
		m.youtubeButton = Btn("YouTube", m.freePanel.transform, m.subsribe);
		m.twitterButton = Btn("Twitter", m.freePanel.transform, m.Follow);
		m.FacebookButton = Btn("Facebook", m.freePanel.transform, m.Like);
		m.ClaimTwitterReward = Ui("RewardClaimed", m.freePanel.transform);
		Txt("RewardClaimedText", m.ClaimTwitterReward.transform, "+1000 coins");
		Btn("ClaimOk", m.ClaimTwitterReward.transform, Show(m.ClaimTwitterReward, false));
		m.noTwitterReward = Ui("NoReward", m.freePanel.transform);
		Txt("NoRewardText", m.noTwitterReward.transform, "Stay 5 seconds to get the reward");
		Btn("NoRewardOk", m.noTwitterReward.transform, Show(m.noTwitterReward, false));
		Btn("FreeBack", m.freePanel.transform, Show(m.freePanel, false));
		m.PremiumPanel = Ui("PremiumPanel", canvas);
		Btn("Premium", menu, Show(m.PremiumPanel, true));
		Btn("PremiumBack", m.PremiumPanel.transform, Show(m.PremiumPanel, false));
		m.weeklyRewardPanel = Ui("WeeklyReward", canvas, false);
		Btn("CloseReward", m.weeklyRewardPanel.transform, m.CloseDailyReward);
		m.NotEnoghStarsPanel = Ui("NotEnoughStars", canvas, false);

		m.SettingPanel = Ui("SettingPanel", canvas, false);
		Transform settings = m.SettingPanel.transform;
		m.Sound = Sprites("sound", 2);
		m.music = Sprites("music", 2);
		m.button_tilt = Sprites("control", 2);
		m.soundbutton = Btn("Sound", settings, () => m.buttonsargs("SoundOnOff")).gameObject;
		m.musicButton = Btn("Music", settings, () => m.buttonsargs("musicOnOff")).gameObject;
		m.controlButton = Btn("Control", settings, () => m.buttonsargs("control"));
		Btn("Privacy", settings, m.Privacy);
		Btn("SettingBack", settings, () => m.buttonsargs("SettingBack"));

		m.QuitPanel = Ui("QuitPanel", canvas, false);
		Btn("Yes", m.QuitPanel.transform, () => m.buttonsargs("Yes"));
		Btn("No", m.QuitPanel.transform, () => m.buttonsargs("No"));

		// The garage: children 1 and 2 are the arrows.
		m.garragePanel = Ui("GaragePanel", canvas, false);
		// GarageTitle comes first, so NextBike and PrevBike become children 1 and 2.
		Transform garage = m.garragePanel.transform;
		Txt("GarageTitle", garage, "GARAGE");
		Btn("NextBike", garage, () => m.buttonsargs("Next"));
		Btn("PrevBike", garage, () => m.buttonsargs("Prev"));
		m.modeSelection = Ui("ModeSelection", canvas, false);
		// Ride sends "select" to the menu script and then opens mode selection.
		m.Ridebtn = Btn("Ride", garage, () => { m.buttonsargs("select"); m.modeSelection.SetActive(true); }).gameObject;
		m.Buybtn = Btn("Buy", garage, () => m.buttonsargs("buy"), false).gameObject;
		Btn("GarrageBack", garage, () => m.buttonsargs("GarrageBack"));
		m.unlockAllBikeButton = Btn("UnlockAllBikes", garage, m.unlockAllBikes).gameObject;
		m.imgdetail = Go("BikeDetails", garage);
		m.pricedetail = Go("BikePrices", garage);
		m.Pricecoinstxt = new Text[Bikes];
		// One detail text and one price text per bike, all hidden at first. Only the price texts
		// go to the menu script.
		for (int i = 0; i < Bikes; i++)
		{
			Txt("Detail" + i, m.imgdetail.transform, "Bike " + (i + 1), false);
			m.Pricecoinstxt[i] = Txt("Price" + i, m.pricedetail.transform, "", false);
		}
		m.forceFullMenu = Ui("ForceFullMenu", garage);
		Txt("ForceFullText", m.forceFullMenu.transform, "Get a faster bike");
		Btn("CloseForceMenu", m.forceFullMenu.transform, Show(m.forceFullMenu, false));
		m.shopInAppPanel = Ui("BikeOffer", canvas);
		Btn("BuyAllBikes", m.shopInAppPanel.transform, m.unlockAllBikes);
		Btn("CloseBikeOffer", m.shopInAppPanel.transform, Show(m.shopInAppPanel, false));

		m.DealPanel = Ui("DealPanel", canvas, false);
		Btn("Deal1", m.DealPanel.transform, m.deal1);
		Btn("Deal2", m.DealPanel.transform, m.dea2);
		Btn("Deal3", m.DealPanel.transform, m.dea3);
		Btn("Dealbackbtn", m.DealPanel.transform, () => m.buttonsargs("Dealbackbtn"));

		// Mode selection: Select leaves it for the chosen mode's levels.
		ModeSelection modes = m.modeSelection.AddComponent<ModeSelection>();
		Transform mode = m.modeSelection.transform;
		modes.modeButtons = Btn("Mode1", mode, () => modes.Mode(1));
		// Mode2 and its art button both call Mode(2). The lock is a child of Mode2, so while its
		// Image is a raycast target a click on Mode2 is reported as landing on Mode2Lock.
		modes.snow2ndMode = new[] { Btn("Mode2", mode, () => modes.Mode(2)).gameObject, Btn("Mode2Art", mode, () => modes.Mode(2)).gameObject };
		modes.lockButton = Btn("Mode2Lock", modes.snow2ndMode[0].transform, null).gameObject;
		// Select runs Selct, then hides the panel unless modeNumber is still 0.
		modes.selectButton = Btn("Select", mode, () => { modes.Selct(); m.modeSelection.SetActive(modes.modeNumber == 0); });
		m.unlockbutton1 = Btn("UnlockModes", mode, m.unlockAllModes).gameObject;

		m.LevelSelectionPanel = Ui("LevelSelectionPanel", canvas, false);
		Transform city = m.LevelSelectionPanel.transform;
		m.totalStar1 = Txt("Stars1", city);
		Btn("LevelSelectionBack", city, () => m.buttonsargs("LevelSelectionBack"));
		Btn("levelNext", city, () => m.buttonsargs("levelNext"));
		Btn("levelPrev", city, () => m.buttonsargs("levelPrev"));
		m.unlockButton2 = Btn("UnlockAllLevels", city, m.unlockAllLevels).gameObject;
		// The unlock offer is built active inside the level selection panel.
		m.unlockAllLevelsPanal = Ui("UnlockAllOffer", city);
		Btn("BuyAllLevels", m.unlockAllLevelsPanal.transform, m.unlockAllLevels);
		Btn("CloseAllOffer", m.unlockAllLevelsPanal.transform, Show(m.unlockAllLevelsPanal, false));

		// The jungle levels 20-24, each locked under its lock button until progress reaches it.
		m.levelSelectionjunglePanal = Ui("JunglePanel", canvas, false);
		Transform jungle = m.levelSelectionjunglePanal.transform;
		LevelSelection jungleLevels = m.levelSelectionjunglePanal.AddComponent<LevelSelection>();
		jungleLevels.lockButtons = new GameObject[5];
		jungleLevels.txtFields = new Text[5];
		for (int i = 0; i < 5; i++)
		{
			// level is declared inside the loop, so each closure keeps its own number and each
			// button calls levNumberrr with 20 to 24.
			int level = 20 + i;
			Transform button = Btn("Level" + level, jungle, () => jungleLevels.levNumberrr(level)).transform;
			jungleLevels.txtFields[i] = Txt("Level" + level + "Text", button, level.ToString());
			// The level labels start disabled, so Tree omits them and Hit skips them.
			jungleLevels.txtFields[i].enabled = false;
			// Each lock is a child of its level button and is drawn over it. While it is there, a
			// click on Level20 lands on Lock20.
			jungleLevels.lockButtons[i] = Btn("Lock" + level, button, null).gameObject;
		}
		// Hides the jungle panel and environment before running the menu's own LevelSelectionBack.
		Btn("JungleBack", jungle, () =>
		{
			m.levelSelectionjunglePanal.SetActive(false);
			m.LevelSelectionJungleEnv.SetActive(false);
			m.buttonsargs("LevelSelectionBack");
		});

		m.LoadingPanel = Ui("Loading", canvas, false);
		Txt("LoadingText", m.LoadingPanel.transform, "Loading...");
	}

	// Scene 3: the level, with the 24 level prefabs and the 4 bike prefabs.
	static void Level()
	{
		GameObject managerObject = Go("GameManager", null);
		managerObject.AddComponent<TCP2_ShaderUpdateUnityTime>();
		// The game manager gets every field set below, and the HUD and panel listeners call its
		// methods directly.
		GameManager gm = managerObject.AddComponent<GameManager>();
		Go("TutorialHider", null).AddComponent<HideGameObjectAnimation>();
		gm.DaySkyColour = new Color(0.5f, 0.7f, 1f);
		gm.DayEquator = new Color(0.6f, 0.6f, 0.6f);
		gm.DayGround = new Color(0.3f, 0.3f, 0.3f);
		gm.NightSkyColour = new Color(0.05f, 0.05f, 0.2f);
		gm.NightEquator = new Color(0.1f, 0.1f, 0.1f);
		gm.NightGround = new Color(0.05f, 0.05f, 0.05f);
		gm.skyboxDAy = new Material { name = "SkyboxDay" };
		gm.skyboxNight2 = new Material { name = "SkyboxNight" };
		gm.SkyBoxNew = new Material { name = "SkyboxNew" };
		// A translucent tube material at alpha 0.3; the level prefabs' tubes get an opaque one.
		gm.tubeTransparent = new Material { name = "TubeTransparent", color = new Color(1f, 1f, 1f, 0.3f) };
		gm.button_tilt = Sprites("control", 2);
		// Three-star times rise 5 s per level: level 1 has 60 s and level 24 has 60 + 5 × 23 = 175
		// s.
		gm.target_time_for_3_stars = Enumerable.Range(0, Levels).Select(i => 60f + 5f * i).ToArray();
		gm.CompleteSound = Sound("CompleteSound", managerObject.transform);
		gm.FailedSound = Sound("FailedSound", managerObject.transform);
		gm.chechkpointsound = Sound("CheckpointSound", managerObject.transform);
		gm.buttonsound = Sound("ButtonSound", managerObject.transform);
		gm.gamePlayeAudio = Sound("GameplayMusic", managerObject.transform);
		gm.gamePlayeAudio.loop = true;
		// The gameplay music loops and starts playing as the scene is built.
		gm.gamePlayeAudio.Play();
		gm.CoinSound = Sound("CoinSound", managerObject.transform);
		gm.FireWorkSound = Sound("FireworkSound", managerObject.transform);
		gm.GoodJobSound = Sound("GoodJobSound", managerObject.transform);

		// The camera: the follow rig, and under child 0 / child 0 the camera that renders and shakes.
		gm.mainCamera = Go("Main Camera", null, new Vector3(0f, 5f, -10f), true, "MainCamera");
		// The root object is tagged MainCamera and carries a Camera, the follow script and an
		// animator.
		gm.mainCamera.AddComponent<Camera>();
		SmoothFollow follow = gm.mainCamera.AddComponent<SmoothFollow>();
		Anim(gm.mainCamera);
		// CameraRig is the root's only child and ShakeCamera is the rig's, which gives the child 0
		// / child 0 path.
		Transform rig = Go("CameraRig", gm.mainCamera.transform, new Vector3(0f, 0.5f, 0f)).transform;
		gm.cam = Cam("ShakeCamera", rig);
		gm.cam.gameObject.AddComponent<EZCameraShake.CameraShaker>();
		gm.cam.gameObject.AddComponent<TCP2_CameraDepth>();
		follow.childCamera = gm.cam;

		gm.lvInsPoint = Go("LevelPoint", null);
		gm.playerbikepos = Go("BikePositions", null);
		// Spawn1 to Spawn24, one per level, all at the origin of BikePositions.
		for (int i = 0; i < Levels; i++) Go("Spawn" + (i + 1), gm.playerbikepos.transform);
		gm.Waterrr = Go("Water", null, new Vector3(150f, -5f, 0f));
		// Range(1, Levels) builds Level1 to Level24, so level n is stored at index n − 1. Bikes
		// are numbered from 0.
		gm.levels = Enumerable.Range(1, Levels).Select(LevelPrefab).ToArray();
		gm.playerBikessssss = Enumerable.Range(0, Bikes).Select(BikePrefab).ToArray();

		Transform canvas = Go("Canvas", null).transform;
		GameObject flip = Go("flip", canvas);
		Anim(flip);
		// The array order makes BackFlip child 0 and FrontFlip child 1, which the two GetChild
		// calls rely on.
		foreach (string name in new[] { "BackFlip", "FrontFlip" })
		{
			GameObject text = Txt(name, flip.transform, name == "BackFlip" ? "Back Flip!" : "Front Flip!").gameObject;
			text.AddComponent<AudioSource>();
		}
		gm.backFlip = flip.transform.GetChild(0).gameObject;
		gm.frontFlip = flip.transform.GetChild(1).gameObject;
		gm.blackImage = Ui("BlackImage", canvas);
		Anim(gm.blackImage);
		gm.splash = Ui("Splash", canvas, false);
		gm.credits = Ui("Credits", canvas, false);

		// The HUD: hold buttons, jump, pause, control, the progress bar and the checkpoint markers.
		gm.HUDPanel = Go("HUD", canvas);
		Transform hud = gm.HUDPanel.transform;
		// Each hold passes the finger state on, and tutorialFunction runs only on finger down.
		gm.throttleButton = Hold("Throttle", hud, b => { gm.isThrottledefine(b); if (b) gm.tutorialFunction(); });
		gm.brakeButton = Hold("Brake", hud, b => { gm.isbrakedefine(b); if (b) gm.tutorialFunction(); });
		gm.leftRightButton = Go("LeftRight", hud);
		// Left and Right sit under the LeftRight group, so hiding the group hides both.
		gm.leftButton = Hold("Left", gm.leftRightButton.transform, b => { gm.isLeftdefine(b); if (b) gm.tutorialFunction(); });
		gm.rightButton = Hold("Right", gm.leftRightButton.transform, b => { gm.isrightdefine(b); if (b) gm.tutorialFunction(); });
		// Jump is a plain button: each click calls jump, then tutorialFunction.
		gm.jumpButton = Btn("Jump", hud, () => { gm.jump(); gm.tutorialFunction(); }).gameObject;
		gm.pauseButton = Btn("Pause", hud, () => gm.Buttonsargs("Pause")).gameObject;
		gm.controlButton = Btn("Control", hud, () => gm.Buttonsargs("control"));
		// One bar for progress and five for checkpoints, which matches the most checkpoints any
		// level prefab has.
		gm.playerDirection = Bar("Progress", hud);
		gm.checkpoint1 = Bar("Checkpoint1", hud);
		gm.checkpoint2 = Bar("Checkpoint2", hud);
		gm.checkpoint3 = Bar("Checkpoint3", hud);
		gm.checkpoint4 = Bar("Checkpoint4", hud);
		gm.checkpoint5 = Bar("Checkpoint5", hud);
		gm.currentTimeText = Txt("Timer", hud);
		gm.TotalCoinsText = Txt("TotalCoins", hud);
		gm.lives = Go("Lives", hud);
		gm.lifeText = Txt("LivesText", gm.lives.transform);
		gm.staranimated = Ui("StarAnimated", hud, false);

		// Tutorial prompts.
		gm.tutorialScreen = Ui("TutorialScreen", canvas, false);
		// The prompt text sits under a Prompt object. The tilt hint below starts hidden.
		Txt("PromptText", Go("Prompt", gm.tutorialScreen.transform).transform);
		Anim(Ui("Hand", gm.tutorialScreen.transform));
		Txt("TiltHint", gm.tutorialScreen.transform, "Tilt the phone", false);
		gm.trainingLevelThreee = Txt("Level2Tutorial", canvas, "Hold throttle").gameObject;
		gm.brakeTrainingLevelSeven = Txt("Level7Tutorial", canvas, "Hold brake").gameObject;
		gm.inAirTrainingLevelFour = Txt("Level3LeftTutorial", canvas, "Hold left to flip back").gameObject;
		gm.inAirTrainingRightButtonLevelFour = Txt("Level3RightTutorial", canvas, "Hold right to flip forward").gameObject;
		GameObject tutorialObjects = Go("TutorialObjects", canvas);
		Anim(tutorialObjects);
		gm.objects = new[] { Ui("TutorialObject1", tutorialObjects.transform), Ui("TutorialObject2", tutorialObjects.transform) };

		// Pause and the control choice.
		gm.LevelPausePanel = Ui("PausePanel", canvas, false);
		Transform pause = gm.LevelPausePanel.transform;
		Btn("Resume", pause, () => gm.Buttonsargs("Resume"));
		Btn("PauseRetry", pause, () => gm.Buttonsargs("Retry"));
		Btn("PauseHome", pause, () => gm.Buttonsargs("Home"));
		gm.controlPanel = Ui("ControlPanel", canvas, false);
		// Controls sits on the pause panel, but the control choice it opens sits under the Canvas.
		Btn("Controls", pause, Show(gm.controlPanel, true));
		// 0 selects the buttons and 1 selects tilt.
		Btn("ButtonsControl", gm.controlPanel.transform, () => gm.select_a_control(0));
		Btn("TiltControl", gm.controlPanel.transform, () => gm.select_a_control(1));

		// Fail: child 0 the fail menu, 1 the revive offer, 5 the free revive.
		gm.LevelFailedPanel = Ui("FailPanel", canvas, false);
		// Creation order sets the children: FailMenu 0, ReviveMenu 1, FailTitle 2, SkipLevel 3,
		// SkipLevelVideo 4, FreeReviveMenu 5. Reordering these lines shifts those indices.
		Transform fail = gm.LevelFailedPanel.transform;
		GameObject failMenu = Go("FailMenu", fail);
		Btn("FailRetry", failMenu.transform, () => gm.Buttonsargs("Retry"));
		Btn("FailHome", failMenu.transform, () => gm.Buttonsargs("Home"));
		gm.revivePanal = Ui("ReviveMenu", fail, false);
		Transform revive = gm.revivePanal.transform;
		Btn("UseCoins", revive, () => gm.Buttonsargs("usecoins"));
		// GetChild(0) is the UseCoins button made just above, so the coin text becomes its label.
		gm.UseCoinsText = Txt("UseCoinsText", revive.GetChild(0));
		gm.watchVideoButton = Btn("WatchVideoRevive", revive, () => gm.Buttonsargs("reward")).gameObject;
		gm.skipButton = Btn("SkipRevive", revive, () => gm.Buttonsargs("Skip")).gameObject;
		// No thanks hides the revive offer, then calls cancel.
		Btn("NoThanks", revive, () => { gm.revivePanal.SetActive(false); gm.cancel(); });
		gm.NotEnoughCoins = Txt("NotEnoughCoins", revive, "Not enough coins", false).gameObject;
		gm.notAvailableRevive = Txt("NoVideoRevive", revive, "Video not available", false).gameObject;
		gm.notAvailableSkip = Txt("NoVideoSkip", revive, "Video not available", false).gameObject;
		Txt("FailTitle", fail, "LEVEL FAILED");
		// Both skip buttons start hidden and send the same "Skip" as the revive menu's skip.
		gm.SkipLevelButton = Btn("SkipLevel", fail, () => gm.Buttonsargs("Skip"), false).gameObject;
		gm.SkipLevelRewardedButton = Btn("SkipLevelVideo", fail, () => gm.Buttonsargs("Skip"), false).gameObject;
		GameObject freeRevive = Ui("FreeReviveMenu", fail, false);
		Btn("FreeRevive", freeRevive.transform, gm.OnReviveClicked);
		gm.watchVideoLoading = Ui("VideoLoading", canvas, false);

		// The fail snapshot: the frame's child 2 asks for the gallery permission.
		GameObject snapPanel = Ui("SnapPanel", canvas, false);
		// SnapFrame's children are BorderImage 0, SnapImage 1 and AskPermission 2.
		GameObject frame = Ui("SnapFrame", snapPanel.transform);
		Anim(frame);
		gm.BorderImage = Ui("BorderImage", frame.transform);
		gm.RAWimageBG = Go("SnapImage", frame.transform);
		gm.RAWimageBG.AddComponent<RawImage>();
		gm.AskPermissionPanel = Ui("AskPermission", frame.transform, false);
		Btn("Allow", gm.AskPermissionPanel.transform, () => gm.Buttonsargs("Allow"));
		Btn("Deny", gm.AskPermissionPanel.transform, () => gm.Buttonsargs("Deny"));
		Btn("SaveSnap", frame.transform, () => gm.Buttonsargs("SaveSnap"));
		Btn("CloseSnap", frame.transform, () => gm.Buttonsargs("CloseSnap"));
		gm.FlashSnap = Ui("Flash", canvas, false);

		// Level complete: child 0 / child 1 is the coin animation; the stars show by starFxController.
		gm.LevelCompletepanel = Ui("CompletePanel", canvas, false);
		Anim(gm.LevelCompletepanel);
		Transform complete = gm.LevelCompletepanel.transform;
		// CompleteContent is the panel's child 0. Within it, CompleteTitle comes before CoinAnim,
		// so CoinAnim is child 1; it starts inactive.
		Transform content = Go("CompleteContent", complete).transform;
		Txt("CompleteTitle", content, "LEVEL COMPLETE");
		Anim(Go("CoinAnim", content, default, false));
		GameObject stars = Go("Stars", complete);
		// starFxController is added disabled.
		stars.AddComponent<starFxController>().enabled = false;
		// Star1 to Star3, hidden until shown.
		gm.cashDoublerEnablerObjects = Enumerable.Range(1, 3).Select(i => Ui("Star" + i, stars.transform, false)).ToArray();
		gm.completeNumberText = Txt("LevelNumber", complete);
		gm.frontFlipText = Txt("FrontFlips", complete);
		gm.backFlipText = Txt("BackFlips", complete);
		gm.totalTimeText = Txt("TotalTime", complete);
		gm.completeCoinsText = Txt("LevelCoins", complete);
		gm.backFlipCoinsText = Txt("BackFlipCoins", complete);
		gm.frontFlipCoinsText = Txt("FrontFlipCoins", complete);
		gm.totalTimeCoinsText = Txt("TimeCoins", complete);
		Transform totalRow = Go("TotalRow", complete).transform;
		Ui("TotalIcon", totalRow, false);
		gm.totalText = Txt("Total", totalRow);
		gm.starTextNeededText = Txt("StarsNeeded", complete);
		gm.doubleCoinText = Txt("DoubleCoins", complete);
		gm.cashDoubler = Btn("CashDoubler", complete, () => gm.Buttonsargs("CashDoubler")).gameObject;
		gm.claimedRewardText = Txt("Claimed", complete, "Reward claimed").gameObject;
		gm.notAvailableCoin2X = Txt("NoVideoDoubler", complete, "Video not available").gameObject;
		gm.completeeeComp = Go("CompleteButtons", complete);
		Btn("Next", gm.completeeeComp.transform, () => gm.Buttonsargs("Next"));
		Btn("CompleteRetry", gm.completeeeComp.transform, () => gm.Buttonsargs("Retry"));
		Btn("CompleteHome", gm.completeeeComp.transform, () => gm.Buttonsargs("Home"));
		Btn("Close", complete, () => gm.Buttonsargs("Close"));
		Btn("FBPage", complete, gm.FBPage);

		// ForcePurchase, RateUsPanel, StaticAd and LoadingPanel are all built active.
		gm.ForceFullyPurchase = Ui("ForcePurchase", canvas);
		Btn("GoToGarage", gm.ForceFullyPurchase.transform, gm.ForceFullyPurchasedMenu);
		Btn("ForceClose", gm.ForceFullyPurchase.transform, Show(gm.ForceFullyPurchase, false));
		gm.rateUsPanelShow = Ui("RateUsPanel", canvas);
		Btn("Rate", gm.rateUsPanelShow.transform, gm.RateUsFunction);
		Btn("YesRate", gm.rateUsPanelShow.transform, gm.YesEmailFunction);
		Btn("Later", gm.rateUsPanelShow.transform, gm.RateUsLaterFunction);
		gm.removeAdPanalAfterSucess = Ui("RemoveAdsPanel", canvas, false);
		Btn("BuyRemoveAds", gm.removeAdPanalAfterSucess.transform, gm.BuyRemoveAdPanal);
		Btn("CancelRemoveAds", gm.removeAdPanalAfterSucess.transform, gm.CancelRemoveAdPanal);
		gm.staticAdComp = Ui("StaticAd", canvas);
		Btn("adButton", gm.staticAdComp.transform, () => gm.Buttonsargs("adButton"));
		Btn("adClose", gm.staticAdComp.transform, () => gm.Buttonsargs("adClose"));
		gm.loading = Ui("LoadingPanel", canvas);
		Txt("LoadingText", gm.loading.transform, "Loading...");
	}

	// A level: child 0 its checkpoints, child 1 the finish, child 2 the ground, child 3 the track objects, in a row
	// above the ground at y 20 so that each can be reached alone with move.
	static GameObject LevelPrefab(int n)
	{
		GameObject level = Go("Level" + n, null);
		Transform checkpoints = Go("Checkpoints", level.transform).transform;
		// Checkpoints per level: 2 up to level 6, 3 for levels 7 to 19, 5 for levels 20 to 24.
		// Level 7 has 3 and level 21 has 5.
		int count = n >= 20 ? 5 : n >= 7 ? 3 : 2;
		for (int k = 1; k <= count; k++)
		{
			// Gates stand 50 units apart at x = 50k, so five gates end at 250, before the finish
			// at 300. Each gate stores its 1-based index in cp.
			GameObject gate = Go("Checkpoint" + k, checkpoints, new Vector3(50f * k, 0f, 0f), true, "Checkpoint");
			// Raising the center by 3 makes the 6-high box span from the gate's origin up to y 6.
			Box(gate, new Vector3(2f, 6f, 10f)).center = new Vector3(0f, 3f, 0f);
			gate.AddComponent<AudioSource>();
			MeshRenderer renderer = gate.AddComponent<MeshRenderer>();
			// Each gate gets a new red material of its own.
			renderer.sharedMaterial = new Material { name = "Gate", color = Color.red };
			Checkpoint checkpoint = gate.AddComponent<Checkpoint>();
			checkpoint.cp = k;
			checkpoint.objectToChangeColor = renderer;
		}
		GameObject finish = Go("Finish", level.transform, new Vector3(300f, 3f, 0f), true, "Complete");
		Box(finish, new Vector3(2f, 6f, 10f));
		// The particles sit two levels under the finish and start inactive.
		Go("FireworkParticles", Go("Fireworks", finish.transform).transform, default, false).AddComponent<ParticleSystem>();
		Go("FinishCameraPose", finish.transform, new Vector3(5f, 3f, -10f));
		// Solid ground centered at x 150, 400 long and 1 thick, so it spans x −50 to 350 with its
		// top at y 0.
		Box(Go("Ground", level.transform, new Vector3(150f, -0.5f, 0f)), new Vector3(400f, 1f, 10f), false);

		Transform track = Go("Track", level.transform).transform;
		// x is shared by the local functions below; each Zone call adds 10 before placing.
		float x = 0f;
		GameObject Zone(string name, string tag, Transform parent = null, bool trigger = true)
		{
			x += 10f;
			// With no parent a zone goes on the track at (x, 20, 0). Given a parent, it sits at
			// that parent's origin, though x still advances.
			GameObject zone = Go(name, parent ?? track, parent == null ? new Vector3(x, 20f, 0f) : default, true, tag);
			Box(zone, new Vector3(4f, 6f, 10f), trigger);
			return zone;
		}
		GameObject Blade(string name, Transform parent)
		{
			GameObject blade = Go(name, parent, new Vector3(0f, 15f, 0f));
			blade.AddComponent<Rigidbody>();
			torque spin = blade.AddComponent<torque>();
			spin.speed = 300f;
			// Blades are built at speed 300 with torque off.
			spin.enabled = false;
			return blade;
		}
		Zone("Boost", "boost");
		Zone("LowGravity", "gravity");
		// Six wind zones at x 30 to 80, each tagged with its wind word.
		foreach (string wind in new[] { "fly", "flyJungle", "flyleft", "left", "right", "flyDown" }) Zone("Wind_" + wind, wind);
		Zone("Tube", "tube").AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "TubeOpaque" };
		GameObject blades = Zone("Blades", "rotater");
		Blade("Blade1", blades.transform);
		Blade("Blade2", blades.transform).GetComponent<torque>().isRight = true;
		// BladeGroup takes x + 10 without advancing x, so the next zone, BladeStop, also lands at
		// x 110. Reparenting with worldPositionStays true keeps that world position.
		GameObject bladeGroup = Go("BladeGroup", track, new Vector3(x + 10f, 0f, 0f));
		torque backBlade = Blade("Blade3", bladeGroup.transform).GetComponent<torque>();
		backBlade.isBack = true;
		backBlade.enabled = true; // spins from the start until its stop zone
		Zone("BladeStop", "rotateroff").transform.SetParent(bladeGroup.transform, true);
		// BladeZone is at x 120, with Blade4 15 units above it.
		Blade("Blade4", Zone("BladeZone", "rotater2").transform);
		Anim(Go("Spinner", Zone("RotateNow", "rotatenow").transform), false);
		Zone("Stones", "stones");
		Anim(Zone("Spikes", "spikes"), false);
		Anim(Zone("AnimatorZone", "animatorEnabler"), false);
		// Same pattern as the blade group: the helicopter is at x 170, y 26, and its trigger zone
		// is at x 170, y 20. The trigger moves under Rope and keeps its world position.
		GameObject helicopter = Go("Helicopter", track, new Vector3(x + 10f, 26f, 0f));
		Anim(helicopter, false);
		Zone("HeliTrigger", "heliTakeAway").transform.SetParent(Go("Rope", helicopter.transform).transform, true);
		// Prop and Rock are solid rather than triggers.
		Zone("Prop", "Breakable", null, false);
		Zone("CameraZone", "cam");
		Zone("ZoomIn", "SketchFab").AddComponent<MinimizeDistance>();
		Zone("ZoomOut", "SketchFab").AddComponent<MaximizeeDistance>();
		// HiddenSign at x 220 shares its x with HideZone, whose OffAnObject is given the sign.
		GameObject sign = Go("HiddenSign", track, new Vector3(x + 10f, 30f, 0f));
		Zone("HideZone", "SketchFab").AddComponent<OffAnObject>().objectToOn = sign;
		// x += 10 advances x itself here, to 230, so the following zones continue from it.
		Destroyer destroyer = Go("SelfRemoving", track, new Vector3(x += 10f, 30f, 0f)).AddComponent<Destroyer>();
		destroyer.isDestructable = true;
		destroyer.DestroyAfter = 5f;
		Zone("PassThrough", "DontFail");
		Zone("SpeedUp", "SketchFab").AddComponent<AnimationSpeedUp>();
		// Rock ends the row at x 260.
		Zone("Rock", "Untagged", null, false);

		// The tutorials and the see-saw on their levels, on the ground before the first checkpoint.
		x = 0f;
		// Ground zones restart at x 10 under the level root at y 3, all before the first gate at
		// 50.
		GameObject Ground(string name, string tag)
		{
			x += 10f;
			GameObject zone = Go(name, level.transform, new Vector3(x, 3f, 0f), true, tag);
			Box(zone, new Vector3(2f, 6f, 10f));
			return zone;
		}
		// Level 1 gets four zones tagged "tutorial" at x 10 to 40, named brake, tilt, jump and
		// jump.
		if (n == 1) foreach (string step in new[] { "brake", "tilt", "jump", "jump" }) Ground(step, "tutorial");
		if (n == 2)
		{
			Ground("TutorialStart", "SketchFab").AddComponent<hideGameObject>();
			// Skips one slot, so TutorialStart is at x 10 and TutorialEnd at x 30.
			x += 10f;
			Ground("TutorialEnd", "SketchFab").AddComponent<disableTutorial>();
		}
		if (n == 3) Ground("InAirTutorial", "SketchFab").AddComponent<TutorialInAirLevel3Enabled>();
		if (n == 7) Ground("BrakeTutorial", "SketchFab").AddComponent<BrakeTutorialEnable>();
		if (n == 8) Ground("BrakeZone", "SketchFab").AddComponent<Level8BrakeTraining>();
		if (n == 21)
		{
			Anim(Ground("SeeSawTrigger", "animatorEnabler1"), false);
			// The see-saw stands 5 past its trigger, at (15, 12, 0), with a kinematic body.
			GameObject seeSaw = Go("SeeSaw", level.transform, new Vector3(x + 5f, 12f, 0f));
			seeSaw.AddComponent<Rigidbody>().isKinematic = true;
			seeSaw.AddComponent<EnableSeeSaw>();
		}
		// What Engine.MakeAsset returns is what GameManager.levels holds.
		return Engine.MakeAsset(level);
	}

	// A bike: body with its trigger, forks and wheels on layer Motorcycle, and the rider as the root's last child.
	static GameObject BikePrefab(int b)
	{
		// Both layers are looked up by name.
		int motorcycle = LayerMask.NameToLayer("Motorcycle"), ragdoll = LayerMask.NameToLayer("Ragdoll");
		GameObject bike = Go("Bike" + b, null, default, true, "BikeTag");
		Motorcycle_Controller mc = bike.AddComponent<Motorcycle_Controller>();
		mc.forMobile = true;
		// Speed rises 10 per bike: bike 0 is 80 and bike 3 is 110.
		mc.speed = 80f + 10f * b;
		mc.leanBackwardTargetPosition = new Vector3(-0.3f, 0f, 0f);
		mc.leanForwardTargetPosition = new Vector3(0.3f, 0f, 0f);
		Rigidbody Part(string name, Transform parent, Vector3 at, Vector3 size)
		{
			GameObject part = Go(name, parent, at);
			// Every part is on the Motorcycle layer, with a solid box and its own Rigidbody.
			part.layer = motorcycle;
			Box(part, size, false);
			return part.AddComponent<Rigidbody>();
		}
		mc.body = Part("Body", bike.transform, new Vector3(0f, 1f, 0f), new Vector3(1.6f, 0.6f, 0.5f));
		mc.body.mass = 2f;
		mc.body.gameObject.AddComponent<AudioSource>().loop = true;
		mc.body.gameObject.AddComponent<MyControl>();
		// The Player-tagged trigger sits 0.5 above the body's origin, at y 1.5 on the bike.
		GameObject trigger = Go("BodyTrigger", mc.body.transform, new Vector3(0f, 0.5f, 0f), true, "Player");
		Box(trigger, new Vector3(1f, 0.39f, 0.5f));
		trigger.AddComponent<BodyTrigger>();
		mc.exhaust = Go("Exhaust", mc.body.transform, new Vector3(-0.8f, 0f, 0f)).AddComponent<ParticleSystem>();
		mc.dirt = Go("Dirt", mc.body.transform, new Vector3(-0.8f, -0.6f, 0f)).AddComponent<ParticleSystem>();
		mc.frontFork = Part("FrontFork", bike.transform, new Vector3(0.7f, 0.65f, 0f), new Vector3(0.1f, 0.1f, 0.1f));
		mc.rearFork = Part("RearFork", bike.transform, new Vector3(-0.7f, 0.65f, 0f), new Vector3(0.1f, 0.1f, 0.1f));
		mc.frontWheel = Part("FrontWheel", bike.transform, new Vector3(0.8f, 0.35f, 0f), new Vector3(0.7f, 0.7f, 0.3f));
		mc.rearWheel = Part("RearWheel", bike.transform, new Vector3(-0.8f, 0.35f, 0f), new Vector3(0.7f, 0.7f, 0.3f));

		// High enough that its box and the body trigger's, turned with the bike (as axis-aligned boxes), never meet.
		GameObject rider = Go("Rider", bike.transform, new Vector3(0f, 2.9f, 0f));
		// Unturned, the trigger's box spans y 1.305 to 1.695 and the rider's spans 2.55 to 3.25, a
		// gap of 0.855. Rider is created after the bike's other root children, so it is the last;
		// a part added after it would take that place.
		rider.layer = ragdoll;
		Box(rider, new Vector3(0.5f, 0.7f, 0.4f), false);
		rider.AddComponent<player>();
		// The hip, hand and foot joints are on children of the rider.
		mc.hips = Go("Hips", rider.transform).AddComponent<ConfigurableJoint>();
		mc.leftHand = Go("LeftHand", rider.transform).AddComponent<HingeJoint>();
		mc.rightHand = Go("RightHand", rider.transform).AddComponent<HingeJoint>();
		mc.leftFoot = Go("LeftFoot", rider.transform).AddComponent<HingeJoint>();
		mc.rightFoot = Go("RightFoot", rider.transform).AddComponent<HingeJoint>();
		return Engine.MakeAsset(bike);
	}
}

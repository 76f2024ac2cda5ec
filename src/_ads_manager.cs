/*
 * Keeps one persistent object that drives ads, rewards, in-app purchase grants, the share cooldown
 * and pause and audio handling on focus changes. Start initializes AdMob and Unity Ads and
 * preloads an AdMob interstitial and rewarded video. It then calls init, which schedules loading
 * of the next scene by build index. Interstitials are shown from the level and pause hooks,
 * falling back between AdMob and Unity Ads, and a new one is requested when one closes; completed
 * rewarded views end in GetReward, which credits coins or opens a GameManager panel depending on
 * the scene. PlayerPrefs holds the shared state: RemoveAds gates interstitials and banners, and it
 * also holds Coins, unlocks and the share timestamp. Scene build index 2 is handled through
 * MainMenu and index 3 through GameManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using GoogleMobileAds.Api;
using UnityEngine.CrashLog;

/// <summary>
/// Singleton MonoBehaviour: the first instance to run Awake is kept across scene loads, and later
/// copies are destroyed.
/// </summary>
public class _ads_manager : MonoBehaviour
{
    /// <summary>
    /// Small AdSize.Banner view, created on the first _show_admob_Banner call and reused
    /// afterwards.
    /// </summary>
    private BannerView bannerView;
    /// <summary>
    /// Medium-rectangle view built by _show_admob_Banner_according_deviceSize; it uses the same
    /// _admob_Banner unit id as bannerView.
    /// </summary>
    private BannerView relativeBannerView;
    /// <summary>
    /// Current AdMob interstitial; RequestInterstitial destroys and replaces it, using the unit id
    /// held in _admob_Interstitial at that moment.
    /// </summary>
    private InterstitialAd interstitial;
    /// <summary>
    /// Set in Start from RewardBasedVideoAd.Instance; Start also attaches all of its event
    /// handlers.
    /// </summary>
    private RewardBasedVideoAd rewardBasedVideo;
    public string _admob_App_id;
    /// <summary>
    /// Unit id used for new interstitials; CustomInterstitialRequest overwrites it with one of the
    /// three per-type ids declared further down.
    /// </summary>
    public string _admob_Banner;
    public string _admob_Interstitial;
    public string _admob_Rewarded;
    public string _admob_native_ID;
    public string _unity_id;
    [HideInInspector]
    public int priorityForComplete = 0;
    [HideInInspector]
    public int priorityForFail = 0;
    [HideInInspector]
    public int priorityForPause = 0;
    [HideInInspector]
    public int priorityForQuit = 0;
    [HideInInspector]
    public bool is_level_selection_ad_enabled = true;
    [HideInInspector]
    public bool is_level_complete_ad_enabled = true;
    [HideInInspector]
    public bool is_level_fail_ad_enabled = true;
    [HideInInspector]
    public bool is_pause_selection_ad_enabled = true;
    [HideInInspector]
    public bool is_quit_ad_enabled = true;
    [HideInInspector]
    public bool is_loading_ad_enabled = true;
    [HideInInspector]
    public bool is_reward_ad_enabled = true;
    [HideInInspector]
    public bool isSharable;
    /// <summary>
    /// Share cooldown length in seconds: checkTotalTimeForShare sets it to 5 on first use and to
    /// 43200 (12 hours) when called with reset.
    /// </summary>
    public float RewardAfter_inSeconds;
    public bool isUnlockAllLevels;
    /// <summary>
    /// True while the small banner counts as shown; creating or showing it sets the flag, and the
    /// hide methods clear it so Hide runs once per show.
    /// </summary>
    bool smallBanner;
    /// <summary>
    /// Same flag for relativeBannerView.
    /// </summary>
    bool bigBanner;
    int unLockAllLevelCounter;
    /// <summary>
    /// Unity Ads placement id used for rewarded video.
    /// </summary>
    private string zoniId = "rewardedVideo"; //for reward Ads
    /// <summary>
    /// Static, so its value carries across scenes; close_rewardedPanel clears it three seconds
    /// after the coroutine starts.
    /// </summary>
    public static bool is_rewarded_panel_displayed = false;
    /// <summary>
    /// Selects which of the three interstitial unit ids CustomInterstitialRequest loads.
    /// </summary>
    public enum InterstitialType
    {
        pause_interstital = 0,
        fail_interstitial = 1,
        complete_interstitial = 2
    }
    // Create the instance for the Admob_Ads_Manager
    static _ads_manager _instance;
    /// <summary>
    /// Looks up the scene's _ads_manager lazily when Awake has not stored one yet, and marks its
    /// GameObject to survive scene loads.
    /// </summary>
    public static _ads_manager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(_ads_manager)) as _ads_manager;
                DontDestroyOnLoad(_instance.gameObject);
            }
            return _instance;
        }
    }

    //*************************************************************
    public int loadingTime;
    /// <summary>
    /// Interstitial unit ids for the pause, fail and complete screens; CustomInterstitialRequest
    /// copies one of them into _admob_Interstitial.
    /// </summary>
    public string admob_interstital_pause, admob_interstital_fail, _admob_interstital_complete;
    private void Awake()
    {
        // GetInt returns 0 for a missing key, so this writes the key with 0 the first time and
        // leaves any other stored value alone.
        if (PlayerPrefs.GetInt("unLockAllLevelCounter", 0) == 0)
        {
            PlayerPrefs.SetInt("unLockAllLevelCounter", 0);
           
        }
        // Turns off Unity's default logger for the whole application.
        UnityEngine.Debug.unityLogger.logEnabled = false;

        // The first instance becomes the singleton and persists; a later copy reruns init on the
        // existing instance, which schedules another next-scene load, then destroys its own
        // GameObject.
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            if (this != _instance)
            {
                Instance.init();
                Destroy(this.gameObject);
            }
        }
        CrashReporting.Init("YOUR_CRASH_REPORTING_PROJECT_ID", string.Empty, string.Empty);

    }

    //*************************************************************
    //Getting the vars ready
    void Start()
    {
        // Every step runs inside one try: if any step throws, the later steps are skipped
        // silently, including init and so the automatic scene advance.
        try
        {
            // Resets time so the game runs even if timeScale was left at 0, which
            // OnApplicationFocus sets on focus loss.
            Time.timeScale = 1;
            //Intilize Admob SDK
            MobileAds.Initialize(_admob_App_id);

            //Get singleton reward based video ad reference.
            this.rewardBasedVideo = RewardBasedVideoAd.Instance;
            // Called when an ad request has successfully loaded.
            this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
            // Called when an ad request failed to load.
            this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
            // Called when an ad is shown.
            this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
            // Called when the ad starts to play.
            this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
            // Called when the user should be rewarded for watching a video.
            this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
            // Called when the ad is closed.
            this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
            // Called when the ad click caused the user to leave the application.
            this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
          //requesting Interstitial
            RequestInterstitial();
            // Load an video 
            this.RequestRewardBasedVideo();

            //UA
            Advertisement.Initialize(_unity_id);
            // Schedules loading of the next scene after loadingTime seconds.
            init();
        }
        catch (Exception)
        {
        }
    }

    //For checking the share cooldown time
    public void checkTotalTimeForShare(bool reset = false)
    {
        // With reset false, compares the stored share timestamp against RewardAfter_inSeconds and
        // updates MainMenu's share button; with reset true, starts a fresh 43200-second cooldown.
        // All failures, such as a missing MainMenu, are swallowed.
        try
        {
            if (!reset)
            {
                string currentTime;
                // With no stored timestamp, no cooldown is running: the method stores the current
                // time with a 5-second cooldown, so the button unlocks about five seconds later.
                if (!PlayerPrefs.HasKey("shareTime"))
                {
                    currentTime = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
                    PlayerPrefs.SetString("shareTime", currentTime);
                    RewardAfter_inSeconds = 5;
                }
                else
                {
                    currentTime = PlayerPrefs.GetString("shareTime");
                }

                // The stored string has no fractions of a second, so elapsed time is measured from
                // a whole second.
                var datetime = DateTime.ParseExact(currentTime, "MM/dd/yyyy HH:mm:ss", null);
                var difference = DateTime.Now - datetime;
                // Remaining time is the cooldown minus elapsed time; it turns negative once the
                // cooldown has passed.
                var compare =
                    TimeSpan.FromSeconds(RewardAfter_inSeconds) - difference;
                // Seconds is the seconds component of the TimeSpan, not its total. When it is
                // negative, the button is unlocked and labelled SHARE and the timestamp is
                // deleted, so a later check without reset starts over with the 5-second default.
                if (compare.Seconds < 0)
                {

                    MainMenu.Instance.Sharebutton.interactable = true;
                    MainMenu.Instance.Sharebutton.transform.GetChild(0).GetComponent<Text>().text = "SHARE";
                    isSharable = true;
                    PlayerPrefs.DeleteKey("shareTime");
                }
                else
                {
                    isSharable = false;

                    MainMenu.Instance.Sharebutton.interactable = false;
                    // Example: a remaining span of 11:59:49.1234567 is shown as 11:59:49 by
                    // cutting at the last dot; a negative span starts with a minus sign and leaves
                    // the label unchanged.
                    string timespan = compare.ToString();
                    if (!timespan.Contains("-"))
                    {
                        MainMenu.Instance.Sharebutton.transform.GetChild(0).GetComponent<Text>().text = timespan.Substring(0, timespan.LastIndexOf("."));
                    }
                }
            }
            else
            {
                try
                {
                    // Starts a 12-hour cooldown from now and locks sharing until the per-frame
                    // checks in Update see it expire.
                    RewardAfter_inSeconds = 43200;
                    PlayerPrefs.SetString("shareTime", DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"));
                    isSharable = false;
                }
                catch (Exception)
                {
                }
            }
        }
        catch (Exception)
        {
        }
    }

    //*************************************************************
    private void Update()
    {
        // Polls the share cooldown every frame while sharing is locked, but only in the scene at
        // build index 2.
        if (!isSharable)
        {
            if (SceneManager.GetActiveScene().buildIndex == 2)
            {
                checkTotalTimeForShare();
            }
        }
    }
    //Method to shot the info panel
    void init()
    {
        // Invoke works by method name, so ShowInfoPanel runs loadingTime seconds later on this
        // component.
        Invoke("ShowInfoPanel", loadingTime);
    }
    //*************************************************************

    //Showing the Next Scene
    public void ShowNextLevel()
    {
        try
        {
            // Loads the scene after the current one in build order; any exception is ignored.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);

        }
        catch (Exception) { }
    }
    void ShowInfoPanel()
    {
        // Same step as ShowNextLevel without the try; init uses it as its delayed target.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);

    }
 
    //*************************************************************
    public void GetReward()
    {
        // Runs through Invoke 0.2 s after a finished Unity rewarded view or an AdMob reward event.
        // In build index 2 it adds 1000 coins and refreshes MainMenu's text; elsewhere it routes
        // to a GameManager panel.
        if (SceneManager.GetActiveScene().buildIndex == 2)
        {
            try
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 1000);
                MainMenu.Instance.SetText();
            }
            catch (Exception)
            {
            }
        }
        else
        {
            // A plain rewarded view in build index 3: only when neither skipAd nor doubleCashAd is
            // set does it flag the reward panel and run the WatchVideo button action.
            if (SceneManager.GetActiveScene().buildIndex == 3 && !GameManager.instance.skipAd && !GameManager.instance.doubleCashAd)
            {
                try
                {
                    GameManager.isRewardPanelShown = true;
                    GameManager.instance.Buttonsargs("WatchVideo");
                }
                catch (Exception)
                {
                }
            }
            // skipAd takes precedence over doubleCashAd; these checks run in any scene other than
            // 2, outside the scene-3 condition above.
            if (GameManager.instance.skipAd)
            {
                try
                {
                    GameManager.instance.SkipPanel();
                }
                catch (Exception)
                {
                }
            }
            else if (GameManager.instance.doubleCashAd)
            {
                try
                {
                    GameManager.instance.CashDoublerPanel();
                }
                catch (Exception)
                {
                }
            }
        }
    }
    //*************************************************************
    //change the ads in runtime
    public void CustomInterstitialRequest(InterstitialType type)
    {
        // Keeps an interstitial that is already loaded if it was requested with this type's unit
        // id, so repeated calls do not throw away a ready ad.
        if (interstitial != null && interstitial.IsLoaded())
        {
            if (type == InterstitialType.fail_interstitial)
            {
                if (_admob_Interstitial == admob_interstital_fail)
                {
                    return;
                }
            }
            else if (type == InterstitialType.complete_interstitial)
            {
                if (_admob_Interstitial == _admob_interstital_complete)
                {
                    return;
                }
            }
            else if (type == InterstitialType.pause_interstital)
            {
                if (_admob_Interstitial == admob_interstital_pause)
                {
                    return;
                }
            }
        }
        // Otherwise switches the unit id and requests a fresh ad. Example: with a fail
        // interstitial loaded, a complete request sets _admob_Interstitial to
        // _admob_interstital_complete and replaces the fail ad.
        switch (type)
        {
            case InterstitialType.fail_interstitial: _admob_Interstitial = admob_interstital_fail; break;
            case InterstitialType.complete_interstitial: _admob_Interstitial = _admob_interstital_complete; break;
            case InterstitialType.pause_interstital: _admob_Interstitial = admob_interstital_pause; break;

        }
        RequestInterstitial();

    }
  
    public void _level_complete_ads()
    {
        try
        {
            // Runs only when RemoveAds is 0 (a missing key reads as 0). AdMob is tried first and
            // Unity Ads is the fallback; nothing is shown when neither is ready.
            if (PlayerPrefs.GetInt("RemoveAds") == 0)
            {
                if (interstitial.IsLoaded())
                {
                    interstitial.Show();
                }
                else if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
            }
        }
        catch (Exception)
        {
        }
    }

    public void _level_fail_ads()
    {
        // Same order as _level_complete_ads but with no try, so exceptions reach the caller.
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }
            else if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
        }

    }

    public void _level_pause_ads()
    {
        // Reverse order: Unity Ads first, with the AdMob interstitial as fallback.
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            else if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }
        }

    }


    void Adtest()
    {
        // Shows the AdMob interstitial only, when RemoveAds is 0 and the ad is loaded.
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }
        }

    }
    void Adtest2()
    {
        // Same AdMob-then-Unity order as _level_fail_ads.
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }
            else if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
        }
    }
    public void _show_rewarded_unity_admob(bool wait = true)
    {
        // Rewarded flow: the Unity Ads placement first, then the AdMob rewarded video; if neither
        // is ready, the current scene's controller is told no video is available. RemoveAds is not
        // checked here, so rewarded ads remain available after it is bought.
        if (Advertisement.IsReady(zoniId))
        {
            try
            {
                ShowOptions options = new ShowOptions();
                options.resultCallback = HandleShowResult;
                Advertisement.Show(zoniId, options);
            }
            catch (Exception)
            {
            }
        }
        else if (this.rewardBasedVideo.IsLoaded())
        {
            try
            {
                this.rewardBasedVideo.Show();
            }
            catch (Exception)
            {
            }
        }
        else if (Application.loadedLevel == 3) //level_scene
        {
            try
            {
                GameManager.instance.NoVideoAvailable();
            }
            catch (Exception)
            {
            }
        }
        else if (Application.loadedLevel == 2) //Main_menu
        {
            try
            {
                MainMenu.Instance.NoVideoAvailable();
            }
            catch (Exception)
            {
            }
        }
        // Both banners are hidden after every attempt, whichever branch ran.
        try
        {
            hideBanner();
            hideBannerRelatedToSize();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so while Time.timeScale is 0 the three seconds do not pass
    /// and the flag stays set.
    /// </summary>
    IEnumerator close_rewardedPanel()
    {
        yield return new WaitForSeconds(3.0f);
        is_rewarded_panel_displayed = false;
    }
    /// <summary>
    /// AdMob-only interstitial behind the RemoveAds gate.
    /// </summary>
    public void _show_admob_interstitial_Ad()
    {
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }
        }

    }
    /// <summary>
    /// Shows the AdMob rewarded video with no RemoveAds check; the reward arrives through
    /// HandleRewardBasedVideoRewarded.
    /// </summary>
    public void _show_admob_RewardBasedVideo_Ad()
    {
        if (this.rewardBasedVideo.IsLoaded())
        {
            this.rewardBasedVideo.Show();
        }
    }
    /// <summary>
    /// Unity Ads default placement behind the RemoveAds gate.
    /// </summary>
    public void _show_unity_Ad()
    {
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
        }

    }
    /// <summary>
    /// Unity rewarded placement only; its result goes to HandleShowResult.
    /// </summary>
    public void _Show_unity_rewarded_Ad()
    {
        if (Advertisement.IsReady(zoniId))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show(zoniId, options);
        }
    }

    /// <summary>
    /// Only a finished view grants the reward, delayed 0.2 s through Invoke; skipped and failed
    /// views do nothing.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                // finished
                Invoke("GetReward", 0.2f);
                break;
            case ShowResult.Skipped:
                //skupping
                break;
            case ShowResult.Failed:
                //failed
                break;
        }
    }
    //In app Products
    public void inAppDeals(int _num)
    {
        // Hands the purchase to the InappPurchasing component on this GameObject; exceptions,
        // including a missing component, are swallowed.
        try
        {
            GetComponent<InappPurchasing>().BuyDeals(_num);
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// Invoked 0.25 s after an all-bikes purchase to activate MainMenu's ride button again.
    /// </summary>
    void Ridebtnon()
    {
        MainMenu.Instance.Ridebtn.SetActive(true);
    }

    /// <summary>
    /// Purchase success callback: it matches the product name against InappPurchasing.InappKeys by
    /// index and grants that product through PlayerPrefs. Branches are tested in the order 0, 2, 3,
    /// 4, 5, 6, 7, 1, and the first match wins; a name with no match grants nothing. Each grant has
    /// its own try, so if a later line throws, the PlayerPrefs writes made before it are kept.
    /// </summary>
    public void InappSuccessArgs(string _name)
    {
        if (_name == GetComponent<InappPurchasing>().InappKeys[0])
        {
            try
            {
                // Index 0 removes ads: it stores RemoveAds=1, which the interstitial, banner and
                // request methods check, then hides the small banner.
                PlayerPrefs.SetInt("RemoveAds", 1);

                UnityEngine.Analytics.Analytics.CustomEvent("removead", new Dictionary<string, object>
            {
                { "index", 5 }
            });
                MainMenu.Instance.removeadsbtn.SetActive(false);

                hideBanner();
            }
            catch (Exception)
            {
            }
        }
        else if (_name == GetComponent<InappPurchasing>().InappKeys[2])
        {
            try
            {
                // Index 2 unlocks all four bikes, stores MainMenu.bikeindex as BikeModels and
                // hides that bike's price detail. Ridebtn is activated now and again 0.25 s later
                // through Ridebtnon.
                PlayerPrefs.SetInt("Bike0", 1);
                PlayerPrefs.SetInt("Bike1", 1);
                PlayerPrefs.SetInt("Bike2", 1);
                PlayerPrefs.SetInt("Bike3", 1);
                MainMenu.Instance.Buybtn.SetActive(false);
                MainMenu.Instance.unlockAllBikeButton.SetActive(false);
                MainMenu.Instance.Ridebtn.SetActive(true);
                MainMenu.Instance.pricedetail.SetActive(false);
                Invoke("Ridebtnon", 0.25f);
                PlayerPrefs.SetInt("BikeModels", MainMenu.bikeindex);
                MainMenu.Instance.pricedetail.transform.GetChild(MainMenu.bikeindex).gameObject.SetActive(false);
                UnityEngine.Analytics.Analytics.CustomEvent("bikeUnlock", new Dictionary<string, object>
            {
                { "index", 1 }
            });
                hideBanner();
            }
            catch (Exception)
            {
            }
        }
        else if (_name == GetComponent<InappPurchasing>().InappKeys[3])
        {
            try
            {
                // Indexes 3, 4 and 5 add 5500, 10000 and 15500 coins.
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 5500);
                MainMenu.Instance.SetText();
            }
            catch (Exception)
            {
            }
        }
        else if (_name == GetComponent<InappPurchasing>().InappKeys[4])
        {
            try
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 10000);
                MainMenu.Instance.SetText();
            }
            catch (Exception)
            {
            }
        }
        else if (_name == GetComponent<InappPurchasing>().InappKeys[5])
        {
            try
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 15500);
                MainMenu.Instance.SetText();

                hideBanner();
            }
            catch (Exception)
            {
            }
        }
        else if (_name == GetComponent<InappPurchasing>().InappKeys[6])
        {
            try
            {
                // Index 6 grants a bundle: 15000 coins, Bike2 and ad removal together.
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 15000);
                MainMenu.Instance.SetText();

                PlayerPrefs.SetInt("Bike2", 1);
                PlayerPrefs.SetInt("RemoveAds", 1);
                MainMenu.Instance.specaildeal.SetActive(false);

                UnityEngine.Analytics.Analytics.CustomEvent("specialDeal", new Dictionary<string, object>
            {
                { "index", 1 }
            });

                hideBanner();
            }
            catch (Exception)
            {
            }
        }
        else if (_name == GetComponent<InappPurchasing>().InappKeys[7])
        {
            try
            {
                // Index 7 sets Levels to 20 and reloads the current scene; index 1 further down
                // sets it to 24.
                PlayerPrefs.SetInt("Levels", 20);
                Application.LoadLevel(Application.loadedLevel);
                MainMenu.Instance.unlockbutton1.SetActive(false);
                UnityEngine.Analytics.Analytics.CustomEvent("modeUnlock", new Dictionary<string, object>
            {
                { "index", 1 }
            });

                hideBanner();
            }
            catch (Exception)
            {
            }
        }
        else if (_name == GetComponent<InappPurchasing>().InappKeys[1])
        {
            try
            {
                PlayerPrefs.SetInt("Levels", 24);

                MainMenu.Instance.unlockbutton1.SetActive(false);
                MainMenu.Instance.unlockButton2.SetActive(false);
                UnityEngine.Analytics.Analytics.CustomEvent("levelUnlock", new Dictionary<string, object>
            {
                { "index", 1 }
            });
                Application.LoadLevel(Application.loadedLevel);

                hideBanner();
            }
            catch (Exception)
            {
            }
        }
    }
    //*************************************************************
    //Creat the ter acc to the device using the Builder object
    public AdRequest CreateAdRequest()
    {
       // Every AdMob load in this class uses this request, which caps ad content rating at MA.
       return new AdRequest.Builder().AddExtra("max_ad_content_rating", "MA").Build();
    }

    //*************************************************************


    public void _show_admob_Banner(AdPosition pos)
    {
        try
        {
            // Banner creation and display are skipped entirely when RemoveAds is set.
            if (PlayerPrefs.GetInt("RemoveAds") == 0)
            {
                if (bannerView != null)
                {
                    try
                    {
                        // An existing view is moved and shown again instead of being recreated.
                        bannerView.SetPosition(pos);
                        ShowBanner();
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    try
                    {
                        // The first call creates the view at pos and starts the load; later calls
                        // move it through SetPosition.
                        this.bannerView = new BannerView(_admob_Banner, AdSize.Banner, pos); // Banner actual
                        // Marked as shown at once, before the ad has loaded, so hideBanner will
                        // hide it.
                        smallBanner = true;
                        bannerView.OnAdLoaded += this.HandleAdLoaded;
                        bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
                        bannerView.OnAdOpening += this.HandleAdOpened;
                        bannerView.OnAdClosed += this.HandleAdClosed;
                        bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;
                        this.bannerView.LoadAd(CreateAdRequest());
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        catch (Exception)
        {
        }
    }
    //Method to show the Banner
    public void ShowBanner()
    {
        try
        {
            // Sets the flag, then shows the view; the hide methods rely on the flag to decide
            // whether to call Hide.
            smallBanner = true;
            bannerView.Show();
        }
        catch (Exception)
        {
        }
    }
    public void ShowRelatedToScreenSizeBanner()
    {
        try
        {
            // Same as ShowBanner for the medium-rectangle view and its flag.
            bigBanner = true;
            relativeBannerView.Show();
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// Medium-rectangle counterpart of _show_admob_Banner, with its own view and flag.
    /// </summary>
    public void _show_admob_Banner_according_deviceSize(AdPosition pos)
    {
        try
        {
            if (PlayerPrefs.GetInt("RemoveAds") == 0)
            {
                if (relativeBannerView != null)
                {
                    try
                    {
                        relativeBannerView.SetPosition(pos);
                        ShowRelatedToScreenSizeBanner();
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    try
                    {
                        bigBanner = true;
                        relativeBannerView = new BannerView(_admob_Banner, AdSize.MediumRectangle, pos); // Banner actual
                        relativeBannerView.OnAdLoaded += this.HandleAdLoaded;
                        relativeBannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
                        relativeBannerView.OnAdOpening += this.HandleAdOpened;
                        relativeBannerView.OnAdClosed += this.HandleAdClosed;
                        relativeBannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;
                        this.relativeBannerView.LoadAd(CreateAdRequest());
                    }
                    catch (Exception)
                    {
                    }
                }

            }
        }
        catch (Exception)
        {
        }
    }
    //Method to Remove Banner
    public void DestroyBanner()
    {
        try
        {
            // Hides the view but keeps it, with the same steps as hideBanner; DestroyBannerView is
            // what releases it.
            if (smallBanner)
            {
                smallBanner = false;
                bannerView.Hide();
            }
        }
        catch (Exception)
        {
        }
    }
    public void DestroyBannerView()
    {
        // Releases the native view and clears the field, so the next _show_admob_Banner builds a
        // new one; bannerView must not be null here.
        bannerView.Destroy();
        bannerView = null;
    }
    public void hideBanner()
    {
        try
        {
            if (smallBanner)
            {
                smallBanner = false;
                bannerView.Hide();
            }
        }
        catch (Exception)
        {
        }
    }
    public void hideBannerRelatedToSize()
    {

        try
        {
            // Hides only when the flag says the view is shown, then clears the flag, so repeated
            // calls do nothing.
            if (bigBanner)
            {
                bigBanner = false;
                relativeBannerView.Hide();
            }
        }
        catch (Exception)
        {
        }
    }

    //hiding Banner Related to Screen Size;
    public void DesBannerRelatedToSize()
    {

        try
        {
            // Same steps as hideBannerRelatedToSize.
            if (bigBanner)
            {
                bigBanner = false;
                relativeBannerView.Hide();
            }
        }
        catch (Exception)
        {
        }
    }


    //*************************************************************
    //Intersestials

    public void RequestInterstitial()
    {
        try
        {
            // When RemoveAds is set, no new interstitial is created and the current one is left as
            // it is.
            if (PlayerPrefs.GetInt("RemoveAds") == 0)
            {
                try
                {
                    // The old ad is destroyed before it is replaced, so its native resources are
                    // released.
                    if (interstitial != null)
                        interstitial.Destroy();
                    // Uses whatever unit id _admob_Interstitial holds at this point.
                    interstitial = new InterstitialAd(_admob_Interstitial); // Banner actual

                    interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
                    interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
                    interstitial.OnAdOpening += this.HandleInterstitialOpened;
                    interstitial.OnAdClosed += this.HandleInterstitialClosed;
                    interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;
                    interstitial.LoadAd(CreateAdRequest());
                }
                catch (Exception)
                {
                }
              
            }
        }
        catch (Exception)
        {
        }
    }
    public void RequestRewardBasedVideo()
    {
        // Loads into the shared rewarded singleton with _admob_Rewarded; skipped once RemoveAds is
        // set, even though showing rewarded ads is not gated.
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            this.rewardBasedVideo.LoadAd(CreateAdRequest(), _admob_Rewarded);
        }
    }
    //*************************************************************

    //banner Handlers
    public void HandleAdLoaded(object sender, EventArgs args)
    {
    }
    /// <summary>
    /// The banner handlers, shared by both banner views, take no action, including on load failure,
    /// so a failed banner is not retried.
    /// </summary>
    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {

    }
    public void HandleAdOpened(object sender, EventArgs args)
    {
    }
   
    public void HandleAdClosed(object sender, EventArgs args)
    {
    }
    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
    }

    //*************************************************************

    //Interstitial 

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
    }

    /// <summary>
    /// No retry on failure; a new interstitial is only requested by callers of RequestInterstitial,
    /// such as the close handler below.
    /// </summary>
    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {

    }
    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        // Each interstitial is shown once, so a replacement is requested as soon as one closes.
        try
        {
            //request another one
            RequestInterstitial();
        }
        catch (Exception)
        {
        }


    }
    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {

    }

    //*************************************************************
    //Reward Based Videos
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        try
        {
            // Preloads the next rewarded video once the current one closes.
            RequestRewardBasedVideo();
        }
        catch (Exception)
        {
        }
   

    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        try
        {
            // The reward is granted through GetReward after 0.2 s, the same delay as the Unity Ads
            // path.
            Invoke("GetReward", .2f);
        }
        catch (Exception)
        {
        }

    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
    }
    private void OnApplicationQuit()
    {
        try
        {
            // Writes shareTimer, a key different from the shareTime that checkTotalTimeForShare
            // reads, in yyMMddHHmmssmm format; then calls Close on the current Process object.
            PlayerPrefs.SetString("shareTimer", DateTime.Now.ToString("yyMMddHHmmssmm"));

            Process.GetCurrentProcess().Close();
        }
        catch (Exception)
        {
        }
    }
    public void bannerTestShowTopRight()
    {
        // Shows the small banner at the top right.
        _show_admob_Banner(AdPosition.TopRight);
    }

    public void LargebannerTestShowTopRight()
    {
        // Shows the medium rectangle at the bottom right.
        _show_admob_Banner_according_deviceSize(AdPosition.BottomRight);
    }
    public void RewardedCheck()
    {
        // Runs the rewarded flow with its default argument.
        _show_rewarded_unity_admob();
    }

    void OnApplicationFocus(bool focusStatus)
    {
        // Regaining focus restores time and audio and shows banners again for the open GameManager
        // panel; losing focus pauses audio, hides banners and freezes time.
        if (focusStatus == true)
            {
            if (SceneManager.GetActiveScene().buildIndex == 3)
            {
                try
                {
                    // Time resumes unless the pause panel is open, so a paused game stays paused.
                    if (!GameManager.instance.LevelPausePanel.activeSelf)
                    {
                        Time.timeScale = 1;
                    }
                    if (!MainMenu.musiconoff)
                    {
                        try
                        {
                            GameManager.instance.gamePlayeAudio.Stop();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // AudioListener.pause follows the sound setting, overriding any earlier value.
                    if (MainMenu.soundonoff)
                    {
                        AudioListener.pause = false;
                    }
                    else
                    {
                        AudioListener.pause = true;
                    }
                    // The pause or fail screens, when the revive panel is not shown, get the
                    // medium rectangle and silenced audio; the complete screen gets the small
                    // banner.
                    if ((GameManager.instance.LevelPausePanel.activeSelf || GameManager.instance.LevelFailedPanel.activeSelf) && !GameManager.instance.revivePanal.activeSelf)
                    {
                        try
                        {
                            _show_admob_Banner_according_deviceSize(AdPosition.TopRight);
                            AudioListener.pause = true;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if (GameManager.instance.LevelCompletepanel.activeSelf)
                    {
                        try
                        {
                            _show_admob_Banner(AdPosition.TopRight);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                Time.timeScale = 1;
                // This value is replaced just below, so the sound setting decides the final pause
                // state.
                AudioListener.pause = !MainMenu.musiconoff;
                    if (MainMenu.soundonoff)
                    {
                        AudioListener.pause = false;
                    }
                    else
                    {
                        AudioListener.pause = true;
                    }
                    MainMenu.Instance.EnableSounds();
                    if (!MainMenu.musiconoff)
                    {
                        MainMenu.Instance.mainmenumusic.Pause();
                    }
                // If a share was in progress when focus was lost, FinalTwitterTimer is called on
                // return.
                if (MainMenu.Instance.isTwitterSharing || MainMenu.Instance.isFacebookSharing)
                {
                    MainMenu.Instance.FinalTwitterTimer();
                }
            }
            
        }
        else
        {
          
          // Audio is paused on every focus loss, in any scene.
          AudioListener.pause = true;
            if (SceneManager.GetActiveScene().buildIndex == 3)
            {
                // All three branches hide both banners; only the order differs.
                if (GameManager.instance.LevelPausePanel.activeSelf || GameManager.instance.LevelFailedPanel.activeSelf)
                {
                    try
                    {
                        Instance.hideBannerRelatedToSize();
                        Instance.hideBanner();
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (GameManager.instance.LevelCompletepanel.activeSelf)
                {
                    try
                    {
                        Instance.hideBanner();
                        Instance.hideBannerRelatedToSize();
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    try
                    {
                        Instance.hideBannerRelatedToSize() ;
                        Instance.hideBanner();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            
            // Time freezes in scene 3 unless the pause panel is already open, and at the end of
            // the scene-2 branch; other scenes keep running.
            if (SceneManager.GetActiveScene().buildIndex == 3)
            {
                if (!GameManager.instance.LevelPausePanel.activeSelf)
                {
                    Time.timeScale = 0;
                }
            }
            else if (SceneManager.GetActiveScene().buildIndex == 2)
            {
                MainMenu.Instance.DisableSounds();
                if (MainMenu.Instance.isTwitterSharing || MainMenu.Instance.isFacebookSharing)
                {
                    // Starts the share timer that FinalTwitterTimer handles when focus returns.
                    MainMenu.Instance.InitilizeTwitterTimer();
                }
                try
                {
                    Instance.hideBanner();
                }
                catch (Exception)
                {
                }
                Time.timeScale = 0;
              
            }
        }
    }

}

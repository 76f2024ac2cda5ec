/*
 * Runs the main-menu scene of a bike game, keeping its state in PlayerPrefs and in static fields
 * that survive scene loads. Start reads saved progress to set social-button states, the audio
 * toggles, star counts and the jungle map's rotation. It then picks the first screen: level
 * selection when toLevelSelection is set, the garage when GameManager.isForceFullyPurchasing is
 * set and Levels is at least 9, or otherwise the main menu. Most UI buttons call buttonsargs with
 * a name string, which switches panels, environments, camera placement and the banner position.
 * Update eases the camera toward the level map or the chosen bike and sends Escape to
 * back_operation, which closes the topmost open layer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Assigned near the end of Start, so MainMenu.Instance refers to this menu only once Start has
    /// run.
    /// </summary>
    public static MainMenu Instance;
    /// <summary>
    /// The static audio toggles keep their values across scene loads, and Start reads them to
    /// restore the button sprites and the audio state.
    /// </summary>
    public static bool musiconoff = true;
    public static bool soundonoff = true;
    /// <summary>
    /// Start reads this to set the launch camera animator's isLaunch bool; no method in this class
    /// writes it.
    /// </summary>
    public static bool isLaunch = true;
    public GameObject mainmenuPanel, garragePanel, modeSelection, shopInAppPanel, DealPanel, LevelSelectionPanel, levelSelectionjunglePanal, LoadingPanel, SettingPanel, freePanel, PremiumPanel, QuitPanel, unlockAllLevelsPanal;
    public GameObject weeklyRewardPanel, NotEnoghStarsPanel;
    public GameObject mainmenuEnviornment, shopenviornment, levelselectionenviornement, LevelSelectionJungleEnv;
    public GameObject unlockbutton1, unlockButton2, specaildeal;
    /// <summary>
    /// CurrentLevel is set by LoadLevel and CurrentBike by the "select" branch; both are static so
    /// the next scene can read them.
    /// </summary>
    public static int CurrentLevel, CurrentBike;
    /// <summary>
    /// When true at Start, the menu skips straight to level selection through
    /// buttonsargs("select").
    /// </summary>
    public static bool toLevelSelection;
    public GameObject soundbutton, musicButton;
    /// <summary>
    /// Index 1 of each sprite array is shown when the toggle is on, and index 0 when it is off.
    /// </summary>
    public Sprite[] Sound, music;
    /// <summary>
    /// Index shared by bikemodels, Pricecoinstxt, the children of imgdetail and pricedetail, and
    /// the bike slots under the shop environment; it starts from the "BikeModels" pref and wraps
    /// around in Next and Prev.
    /// </summary>
    public static int bikeindex;
    public GameObject Ridebtn, Buybtn;
    public GameObject[] bikemodels;
    public Text Totalcoinstxt;
    public Text[] Pricecoinstxt;
    public GameObject levels,levelsJun;
    /// <summary>
    /// One animator per jungle-map stage; Start and NewFuncSetJunglePos enable more of them as the
    /// saved Levels value grows.
    /// </summary>
    public Animator[] levelsJungle; 

    //Camera poss
    public GameObject mainCamera, CameraPosmainmenu, camPosShop, CamPoslevelseletion, mainmenucam2nd;
    public GameObject bikepos;
    public GameObject animationcam;
    public GameObject animatedbike, simplebike;
    public static bool animationend;

    public int[] Coins;
    public static int currentLevelCoins;
    public GameObject imgdetail, pricedetail;
    public Text totalStar, totalStar1;
    /// <summary>
    /// Star counter rebuilt from zero in Start by counting the star objects it turns on.
    /// </summary>
    public int tempstar;

    public AudioSource mainmenumusic, buttonsounds;

    //Setting buttons
    public GameObject removeadsbtn, quitbtn, settingbtn, rateusbtn, sharebtn, unlockAllBikeButton;

    /// <summary>
    /// Kept between 0 and 24 by the levelNext and levelPrev branches.
    /// </summary>
    int level_index = 0;
    public GameObject LevelSelection;
    public Transform pivot_Camera;
    public Transform MainMenuCamera;
    /// <summary>
    /// Set to true by changeCamFOV and to false by NormalCamFOV.
    /// </summary>
    bool FOV;
    public GameObject levelsCamera;

    public GameObject[] Mainmenu_obj;
    public Animator blackAnim;
    public Sprite[] button_tilt;
    public Button controlButton;
    public Button Sharebutton;
    string abc;

    /// <summary>
    /// False only on the Start that first writes the "weeklyReward" pref, and true on every later
    /// Start.
    /// </summary>
    public static bool weeklyReward;
    public string dir;
  
    public GameObject forceFullMenu;

    public GameObject ClaimTwitterReward, noTwitterReward;
    public Button youtubeButton, twitterButton, FacebookButton;
    public GameObject[] notAvailableRew;
    public Animator anim;
    /// <summary>
    /// Minimum time away that FinalTwitterTimer requires before it pays a social reward.
    /// </summary>
    TimeSpan mainTIme = TimeSpan.FromSeconds(5);
    /// <summary>
    /// Stamped by InitilizeTwitterTimer and compared against endTime in FinalTwitterTimer.
    /// </summary>
    public DateTime startTime;
    /// <summary>
    /// Set by Follow or Like; FinalTwitterTimer uses them to decide which button and pref to mark
    /// as used.
    /// </summary>
    public bool isTwitterSharing, isFacebookSharing;
    public DateTime endTime;
    // Use this for initialization
    void Start()
    {
        freePanel.SetActive(false);
		PremiumPanel.SetActive(false);

        // PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install all three social
        // buttons start clickable, and each is disabled once its pref holds 1.
        if (PlayerPrefs.GetInt("YouTubeClicked") == 0)
        {
            youtubeButton.interactable = true;
        }
        else
        {
            youtubeButton.interactable = false;
        }

        if(PlayerPrefs.GetInt("TwitterClicked") == 0)
        {
            twitterButton.interactable = true;
        }
        else
        {
            twitterButton.interactable = false;
        }

        if(PlayerPrefs.GetInt("FacebookClicked") == 0)
        {
            FacebookButton.interactable = true;
        }
        else
        {
            FacebookButton.interactable = false;
        }

        // Clearing both flags means FinalTwitterTimer marks no button until Follow or Like sets
        // one again.
        isTwitterSharing = false;
        isFacebookSharing = false;

        ClaimTwitterReward.SetActive(false);
        noTwitterReward.SetActive(false);

        mainTIme = TimeSpan.FromSeconds(5);

        // A missing key reads as 0, so the first Start ever sees 0, sets weeklyReward false and
        // writes 1; every later Start reads 1.
        if (PlayerPrefs.GetInt("weeklyReward") == 0)
        {
            weeklyReward = false;
            PlayerPrefs.SetInt("weeklyReward", 1);
        }
        else
        {
            weeklyReward = true;
        }
        

        shopInAppPanel.SetActive(false);


        // Launch counter read by the "play" branch: it goes from 0 to 1 on the first Start and
        // from 1 to 2 on the second, and Start leaves 2 and 10 alone. For example, the first
        // session opens the garage with no popup (1); the second session's first Play shows the
        // purchase popup and stores 10; after that, Play always opens the garage without it.
        if (PlayerPrefs.GetInt("BikePanelUnlockAll") == 0)
        {
            PlayerPrefs.SetInt("BikePanelUnlockAll", PlayerPrefs.GetInt("BikePanelUnlockAll") + 1);
        }
        else if (PlayerPrefs.GetInt("BikePanelUnlockAll") == 1)
        {
            PlayerPrefs.SetInt("BikePanelUnlockAll", 2);
        }
        unlockAllLevelsPanal.SetActive(false);

        GameManager.isRespawn = false;

        notAvailableRew[0].SetActive(false);
        notAvailableRew[1].SetActive(false);

        forceFullMenu.SetActive(false);

        // Selects the launch or non-launch state of the secondary menu camera's animator.
        if (isLaunch)
        {
            mainmenucam2nd.GetComponent<Animator>().SetBool("isLaunch", true);
        }
        else
        {
            mainmenucam2nd.GetComponent<Animator>().SetBool("isLaunch", false);
        }


        GameManager.isRespawn = false;
        tempstar = 0;
        // Invoke delays and the deltaTime-based camera easing in Update both depend on timeScale,
        // so it is set back to normal here.
        Time.timeScale = 1;
        Instance = this;

        // The sprites follow the static toggles, so the buttons look right after returning from
        // another scene.
        soundbutton.GetComponent<Button>().image.sprite = (soundonoff) ? Sound[1] : Sound[0];
        musicButton.GetComponent<Button>().image.sprite = (musiconoff) ? music[1] : music[0];
        if (!musiconoff)
        {
            mainmenumusic.Pause();
        }

        // The music is paused on its own, as its button does; AudioListener.pause follows
        // soundonoff.
        if (soundonoff)
        {
            AudioListener.pause = false;
            buttonsounds.Play();
        }
        else
        {
            AudioListener.pause = true;
        }


        // The first bike is always marked owned, so Next and Prev show Ride for index 0 and the
        // all-bikes check in "play" can pass.
        PlayerPrefs.SetInt("Bike0", 1);
        // Defaults to 0 when the pref is missing, which matches the bike made owned on the line
        // above.
        bikeindex = PlayerPrefs.GetInt("BikeModels");

        // Only the saved bike's detail image is switched on here; the other images keep their
        // scene state until Next or Prev clears them.
        imgdetail.transform.GetChild(bikeindex).gameObject.SetActive(true);

        // The loop covers level rows 0 through Levels inclusive, or 0 through 19 when all levels
        // are unlocked. In each row it turns on as many star children as "Star{i+1}" holds,
        // counting each one into tempstar. For example, Levels 2 with Star1=3, Star2=1 and Star3=0
        // gives tempstar 4.
        for (int i = 0; i <= (_ads_manager.Instance.isUnlockAllLevels ? 19 : PlayerPrefs.GetInt("Levels")); ++i)
        {
            for (int j = 0; j < PlayerPrefs.GetInt("Star" + (i + 1)); ++j)
            {
                levels.transform.GetChild(0).GetChild(i).Find("stars").GetChild(j).gameObject.SetActive(true);

                tempstar++;
            }
        }
        // From Levels 19 up, the jungle map is rotated to a fixed angle for each stage and
        // animators 0 through Levels-19 are enabled, while the rest are disabled. For example,
        // Levels 21 gives z 198 with animators 0 to 2 on and 3 and 4 off. Levels 23 and above all
        // use z 17 with all five on. BikeRotationScript is turned off while the angle is written
        // and turned back on afterwards.
        if (PlayerPrefs.GetInt("Levels") >= 19)
        {
            if (PlayerPrefs.GetInt("Levels") == 19)
            {
                levelsJun.GetComponent<BikeRotationScript>().enabled = false;
                levelsJun.transform.eulerAngles = new Vector3(-94, -90, 90);
                levelsJun.GetComponent<BikeRotationScript>().enabled = true;
                levelsJungle[0].enabled = true;
    
            }
            else
            {
                levelsJungle[0].enabled = false;
            }

            if (PlayerPrefs.GetInt("Levels") == 20)
            {
                levelsJun.GetComponent<BikeRotationScript>().enabled = false;
                levelsJun.transform.eulerAngles = new Vector3(-94, -90, 138);
                levelsJun.GetComponent<BikeRotationScript>().enabled = true;
                levelsJungle[0].enabled = true;

                levelsJungle[1].enabled = true;
                
            }
            else
            {
                levelsJungle[1].enabled = false;
            }

            if (PlayerPrefs.GetInt("Levels") == 21)
            {

                levelsJungle[0].enabled = true;
                levelsJun.GetComponent<BikeRotationScript>().enabled = false;
                levelsJun.transform.eulerAngles = new Vector3(-94, -90, 198);
                levelsJun.GetComponent<BikeRotationScript>().enabled = true;
                
                levelsJungle[1].enabled = true;
                levelsJungle[2].enabled = true;
            }
            else
            {
                levelsJungle[2].enabled = false;
            }

            if (PlayerPrefs.GetInt("Levels") == 22)
            {
                levelsJungle[0].enabled = true;
                levelsJungle[1].enabled = true;
                levelsJun.GetComponent<BikeRotationScript>().enabled = false;
                levelsJun.transform.eulerAngles = new Vector3(-94, -90, -70);
                levelsJun.GetComponent<BikeRotationScript>().enabled = true;
                
                levelsJungle[2].enabled = true;
                levelsJungle[3].enabled = true;
            }
            else
            {
                levelsJungle[3].enabled = false;
            }

            if (PlayerPrefs.GetInt("Levels") >= 23)
            {
                levelsJungle[0].enabled = true;
                levelsJun.GetComponent<BikeRotationScript>().enabled = false;
                levelsJun.transform.eulerAngles = new Vector3(-94, -90, 17);
                levelsJun.GetComponent<BikeRotationScript>().enabled = true;
                levelsJungle[1].enabled = true;
                levelsJungle[2].enabled = true;
                levelsJungle[3].enabled = true;
                levelsJungle[4].enabled = true;
            }
            else
            {
                levelsJungle[4].enabled = false;
            }
        }

        // The total is always shown against a fixed 75.
        totalStar.text = tempstar + "/75";
        totalStar1.text = tempstar + "/75";
        SetText();
        shopenviornment.SetActive(false);
        // Reuses the "select" branch, which does not itself turn on LevelSelectionPanel, so the
        // panel is activated here first.
        if (toLevelSelection)
        {

            mainmenuPanel.SetActive(false);
            LevelSelectionPanel.SetActive(true);
            mainmenuEnviornment.SetActive(false);
            mainCamera.SetActive(true);
            
            buttonsargs("select");
        }
        else
        {
            mainmenuEnviornment.SetActive(true);
            
        }


        // The forced-purchase screen opens only once Levels reaches 9; forceFullMenu then stays
        // up, and back_operation does nothing while it is active.
        if (GameManager.isForceFullyPurchasing)
        {
            if (PlayerPrefs.GetInt("Levels") >= 9)
            {
                mainmenuPanel.SetActive(false);
                garragePanel.SetActive(true);
                mainmenuEnviornment.SetActive(false);
                shopenviornment.SetActive(true);
      
                bikemodels[bikeindex].GetComponent<Animator>().SetTrigger("play");
                mainCamera.SetActive(true);
                // Calling "Next" moves bikeindex forward by one, so the garage opens on the bike
                // after the saved one and refreshes the buy, ride and price views.
                buttonsargs("Next");
                forceFullMenu.SetActive(true);
            }
        }

        // The special deal is hidden only when both RemoveAds and Bike2 are owned.
        if ((PlayerPrefs.GetInt("RemoveAds") == 1) && (PlayerPrefs.GetInt("Bike2") == 1))
        {
            specaildeal.SetActive(false);
        }

        if (PlayerPrefs.GetInt("RemoveAds") == 1)
        {
            removeadsbtn.SetActive(false);
        }

        // The unlock buttons are hidden only when Levels is exactly 20 or exactly 24.
        if (PlayerPrefs.GetInt("Levels") == 20)
        {
            unlockbutton1.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Levels") == 24)
        {
            unlockbutton1.SetActive(false);
            unlockButton2.SetActive(false);
        }

        // Ad calls are wrapped so an exception from the ad layer does not stop the rest of the
        // menu; the main menu uses the top-left banner.
        try
        {
            _ads_manager.Instance._show_admob_Banner(GoogleMobileAds.Api.AdPosition.TopLeft);
        }
        catch (Exception)
        {
           
        }
    }

    /// <summary>
    /// Only opens the weekly reward panel; Closeit hides it again.
    /// </summary>
    public void RewardButton()
    {
        weeklyRewardPanel.SetActive(true);
    }

    /// <summary>
    /// Runs when Escape is pressed in the garage during a forced purchase. Clearing the flag first
    /// means the next Escape takes the normal garage path. It then returns to the main menu and
    /// re-enables the menu animators right away and again 1.5 seconds later through
    /// EnableMenuAnimators.
    /// </summary>
    void IfForceFullyPurchase()
    {
        GameManager.isForceFullyPurchasing = false;
        mainmenucam2nd.GetComponent<Animator>().SetBool("isLaunch", true);
        
        mainmenuPanel.SetActive(true);
        garragePanel.SetActive(false);
        mainmenuEnviornment.SetActive(true);
        shopenviornment.SetActive(false);
      
        mainmenuPanel.GetComponent<Animator>().enabled = true;
        anim.enabled = true;
        Invoke("EnableMenuAnimators", 1.5f);
        Invoke("EnableMenuAnimators", 1.5f);
    }

    void EnableMenuAnimators()
    {
        mainmenuPanel.GetComponent<Animator>().enabled = true;
        anim.enabled = true;
    }


    /// <summary>
    /// Same jungle-map setup as in Start, but each stage comes one level later: Levels 20 gives z
    /// 90 with animator 0, and 24 or more gives z 17 with all five animators. At exactly 19, every
    /// animator is disabled and the rotation is left unchanged. For example, Levels 22 sets z 198
    /// and enables animators 0 to 2.
    /// </summary>
    public void NewFuncSetJunglePos()
    {
        if (PlayerPrefs.GetInt("Levels") >= 19)
        {
            if (PlayerPrefs.GetInt("Levels") == 20)
            {
                levelsJun.GetComponent<BikeRotationScript>().enabled = false;
                levelsJun.transform.eulerAngles = new Vector3(-94, -90, 90);
                levelsJun.GetComponent<BikeRotationScript>().enabled = true;
                levelsJungle[0].enabled = true;

            }
            else
            {
                levelsJungle[0].enabled = false;
            }
            if (PlayerPrefs.GetInt("Levels") == 21)
            {
                levelsJun.GetComponent<BikeRotationScript>().enabled = false;
                levelsJun.transform.eulerAngles = new Vector3(-94, -90, 138);
                levelsJun.GetComponent<BikeRotationScript>().enabled = true;
                levelsJungle[0].enabled = true;
                levelsJungle[1].enabled = true;
            }
            else
            {
                levelsJungle[1].enabled = false;
            }

            if (PlayerPrefs.GetInt("Levels") == 22)
            {
                levelsJungle[0].enabled = true;
                levelsJun.GetComponent<BikeRotationScript>().enabled = false;
                levelsJun.transform.eulerAngles = new Vector3(-94, -90, 198);
                levelsJun.GetComponent<BikeRotationScript>().enabled = true;
                levelsJungle[1].enabled = true;
                levelsJungle[2].enabled = true;
            }
            else
            {
                levelsJungle[2].enabled = false;
            }

            if (PlayerPrefs.GetInt("Levels") == 23)
            {
                levelsJungle[0].enabled = true;
                levelsJungle[1].enabled = true;
                levelsJun.GetComponent<BikeRotationScript>().enabled = false;
                levelsJun.transform.eulerAngles = new Vector3(-94, -90, -70);
                levelsJun.GetComponent<BikeRotationScript>().enabled = true;
                levelsJungle[2].enabled = true;
                levelsJungle[3].enabled = true;
            }
            else
            {
                levelsJungle[3].enabled = false;
            }

            if (PlayerPrefs.GetInt("Levels") >= 24)
            {
                levelsJungle[0].enabled = true;
                levelsJun.GetComponent<BikeRotationScript>().enabled = false;
                levelsJun.transform.eulerAngles = new Vector3(-94, -90, 17);
                levelsJun.GetComponent<BikeRotationScript>().enabled = true;
                levelsJungle[1].enabled = true;
                levelsJungle[2].enabled = true;
                levelsJungle[3].enabled = true;
                levelsJungle[4].enabled = true;
            }
            else
            {
                levelsJungle[4].enabled = false;
            }
        }
    }


    /// <summary>
    /// Eases the camera every frame: toward levelsCamera while level selection is open, or toward
    /// the current bike while the garage is open. With a factor of deltaTime times 2 at 60 frames
    /// per second, each frame covers about 3 percent of the remaining distance.
    /// </summary>
    void Update()
    {

        if (LevelSelectionPanel.activeSelf)
        {
            mainCamera.transform.rotation = Quaternion.Lerp(mainCamera.transform.rotation, levelsCamera.transform.rotation, Time.deltaTime * 2);
            mainCamera.transform.position = Vector3.Lerp(mainCamera.transform.position, levelsCamera.transform.position, Time.deltaTime * 2);
        }
        else if (garragePanel.activeSelf)
        {
            // The target is the first child of the current bike's slot under the shop
            // environment's first child. The camera aims at it at speed 10 and moves toward a
            // point 4 up and 10 back from it at speed 5, so turning settles before moving.
            var targetRotation = shopenviornment.transform.GetChild(0).GetChild(bikeindex).GetChild(0).position - mainCamera.transform.position;
            mainCamera.transform.rotation = Quaternion.Lerp(mainCamera.transform.rotation, Quaternion.LookRotation(targetRotation), Time.deltaTime * 10);
            mainCamera.transform.position = Vector3.Lerp(mainCamera.transform.position, (shopenviornment.transform.GetChild(0).GetChild(bikeindex).GetChild(0).position) + new Vector3(0.0f, 4, -10), (Time.deltaTime * 5));
        }
        // Escape is ignored while the deal panel is open, so that panel can only be closed with
        // its own button.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!DealPanel.activeSelf)
            {
                back_operation();
            }
        }
    }
    /// <summary>
    /// Reads coins from PlayerPrefs rather than from a field, so it has to be called after every
    /// coin change to keep the label current.
    /// </summary>
    public void SetText()
    {
        Totalcoinstxt.text = PlayerPrefs.GetInt("Coins").ToString();
    }

    public void mainmenubuttons()
    {
        mainmenuPanel.gameObject.GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// Moves the banner to the bottom-right position used on the level screens.
    /// </summary>
    public void DissssBannnere()
    {
        try
        {
            _ads_manager.Instance._show_admob_Banner(GoogleMobileAds.Api.AdPosition.BottomRight);
        
        }
        catch (Exception)
        {}
    }

    /// <summary>
    /// Turning loop off before Stop means a later Play needs EnableSounds, which turns loop back on
    /// and restarts the track from the beginning.
    /// </summary>
    public void DisableSounds()
    {
        try
        {
            mainmenumusic.loop = false;
            mainmenumusic.Stop();
        }
        catch (Exception)
        { }
    }

    public void EnableSounds()
    {
        try
        {
            mainmenumusic.loop = true;
            mainmenumusic.Play();
        }
        catch (Exception)
        { }
    }

    /// <summary>
    /// Stamps when the player leaves for a social page; FinalTwitterTimer measures the time away
    /// from this stamp.
    /// </summary>
    public void InitilizeTwitterTimer()
    {
        try
        {
            startTime = System.DateTime.Now;
        }
        catch(Exception)
        {}
    }

    /// <summary>
    /// Pays 1000 coins when at least five seconds passed since InitilizeTwitterTimer; for example,
    /// seven seconds pays. The coins are added whichever flag is set. If both flags are set, the
    /// Twitter one is checked first and only it is cleared. A shorter gap shows noTwitterReward and
    /// clears both flags without paying.
    /// </summary>
    public void FinalTwitterTimer()
    {
        endTime = System.DateTime.Now;

        if(endTime - startTime >= mainTIme)
        {
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 1000);
            SetText();
            ClaimTwitterReward.SetActive(true);
            if(isTwitterSharing == true)
            {
                PlayerPrefs.SetInt("TwitterClicked", 1);
                twitterButton.interactable = false;
                isTwitterSharing = false;
            }
            else if(isFacebookSharing == true)
            {
                PlayerPrefs.SetInt("FacebookClicked", 1);
                FacebookButton.interactable = false;
                isFacebookSharing = false;
            }
        }
        else
        {
            noTwitterReward.SetActive(true);
            isFacebookSharing = false;
            isTwitterSharing = false;
        }
    }
    
    /// <summary>
    /// Invoked 0.25 seconds after a purchase to show the Ride button again.
    /// </summary>
    void Ridebtnon()
    {
        Ridebtn.SetActive(true);
    }

    /// <summary>
    /// Scheduled 2.5 seconds after Play in the counter-2 case; the "select" branch cancels it if it
    /// is still pending.
    /// </summary>
    void BikePurchasePopUp()
    {
        shopInAppPanel.SetActive(true);
    }
    void quitGame()
    {
        try
        {
            Application.Quit();
        }
        catch (Exception)
        {

        }
    }
    /// <summary>
    /// Compares btnName exactly and case-sensitively, so "Next" and "levelNext" are separate
    /// branches; a name that matches no branch does nothing.
    /// </summary>
    public void buttonsargs(string btnName)
    {

        if (btnName == "play")
        {
            // Counter values 1 and 10 open the garage directly and 2 opens it with the delayed
            // popup; any other value leaves the panels as they are.
            if (PlayerPrefs.GetInt("BikePanelUnlockAll") == 10 || PlayerPrefs.GetInt("BikePanelUnlockAll") == 1)
            {
                try
                {
                    mainmenuPanel.SetActive(false);
                    garragePanel.SetActive(true);
                    mainmenuEnviornment.SetActive(false);
                    shopenviornment.SetActive(true);
                    shopInAppPanel.SetActive(false);
                    bikemodels[bikeindex].GetComponent<Animator>().SetTrigger("play");
                    mainCamera.SetActive(true);
                    buttonsounds.Play();
                }
                catch (Exception)
                {

                }
            }
            else if (PlayerPrefs.GetInt("BikePanelUnlockAll") == 2)
            {
                // Writing 10 ensures the popup path runs only once, since later calls take the 10
                // branch above.
                PlayerPrefs.SetInt("BikePanelUnlockAll", 10);

                mainmenuPanel.SetActive(false);
                garragePanel.SetActive(true);
                mainmenuEnviornment.SetActive(false);
                shopenviornment.SetActive(true);
                Invoke("BikePurchasePopUp", 2.5f);
                bikemodels[bikeindex].GetComponent<Animator>().SetTrigger("play");
                mainCamera.SetActive(true);
                buttonsounds.Play();
            }

            // The unlock-all-bikes button is hidden only when bikes 0 to 3 are all owned.
            if (PlayerPrefs.GetInt("Bike0") == 1 && PlayerPrefs.GetInt("Bike1") == 1 && PlayerPrefs.GetInt("Bike2") == 1 && PlayerPrefs.GetInt("Bike3") == 1)
            {
                unlockAllBikeButton.SetActive(false);
            }
        }
        else if (btnName == "select")
        {
            // Copies the garage choice into the static CurrentBike, unparents the camera from the
            // garage pivot and hides the garage scene.
            CurrentBike = bikeindex;
            shopenviornment.SetActive(false);
            garragePanel.SetActive(false);
            mainCamera.transform.SetParent(null);
            if (IsInvoking("BikePurchasePopUp"))
            {
                try
                {
                    CancelInvoke("BikePurchasePopUp");
                    shopInAppPanel.SetActive(false);
                }
                catch (Exception)
                { }
            }

            buttonsounds.Play();

            // Enables the animator of each level entry from 0 through Levels, or through 24 when
            // everything is unlocked; a missing child throws and the catch skips it.
            for (int i = 0; i <= (_ads_manager.Instance.isUnlockAllLevels ? 24 : PlayerPrefs.GetInt("Levels")); ++i)
            {
                try
                {
                    LevelSelection.transform.GetChild(0).GetChild(i).GetComponent<Animator>().enabled = true;
                }
                catch (Exception)
                {
                    
                }
            }

            // Turns the level wheel 20 degrees per reached level plus 175; for example, Levels 3
            // gives 235 degrees, and unlock-all uses 20, which gives 575 degrees.
            LevelSelection.transform.GetChild(0).localEulerAngles = new Vector3(0, 0, ((_ads_manager.Instance.isUnlockAllLevels ? 20 : PlayerPrefs.GetInt("Levels"))) * 20 + 175);

            try
            {
                _ads_manager.Instance._show_admob_Banner(GoogleMobileAds.Api.AdPosition.BottomRight);

            }
            catch (Exception)
            { }
        }
        else if (btnName == "select1")
        {
            // Shows the unlock-all panel only on the second visit: the counter goes from 0 to 1 on
            // the first visit and from 1 to 2 on the second, when the panel opens. The top-down
            // camera placement is only a starting point, because Update then eases the camera
            // toward levelsCamera while the panel is active.
            LevelSelectionPanel.SetActive(true);
            levelselectionenviornement.SetActive(true);

            if(PlayerPrefs.GetInt("unLockAllLevelCounter") == 0)
            {
                try
                {
                    PlayerPrefs.SetInt("unLockAllLevelCounter", 1);
                }
                catch (Exception)
                { }
            }
            else if(PlayerPrefs.GetInt("unLockAllLevelCounter") == 1)
            {
                try
                {
                    unlockAllLevelsPanal.SetActive(true);
                    PlayerPrefs.SetInt("unLockAllLevelCounter", 2);
                }
                catch (Exception)
                { }
            }
            mainCamera.transform.position = new Vector3(0, 40, 0);
            mainCamera.transform.eulerAngles = new Vector3(90, 0, 0);
            for (int i = 0; i <= (_ads_manager.Instance.isUnlockAllLevels ? 24 : PlayerPrefs.GetInt("Levels")); ++i)
            {
                try
                {
                    LevelSelection.transform.GetChild(0).GetChild(i).GetComponent<Animator>().enabled = true;
                }
                catch (Exception)
                {

                }
            }
            LevelSelection.transform.GetChild(0).localEulerAngles = new Vector3(0, 0, ((_ads_manager.Instance.isUnlockAllLevels ? 20 : PlayerPrefs.GetInt("Levels"))) * 20 + 175);

            shopenviornment.SetActive(false);
            garragePanel.SetActive(false);
            mainCamera.transform.SetParent(null);
            buttonsounds.Play();

            try
            {
                _ads_manager.Instance._show_admob_Banner(GoogleMobileAds.Api.AdPosition.TopLeft);

            }
            catch (Exception)
            { }
        }
        else if (btnName == "select2")
        {
            // Opens the jungle map with a fixed camera; LevelSelectionPanel and the garage are
            // both off, so Update leaves this camera alone.
            LevelSelectionPanel.SetActive(false);
            levelSelectionjunglePanal.SetActive(true);
            LevelSelectionJungleEnv.SetActive(true);
            levelselectionenviornement.SetActive(false);
            mainCamera.transform.position = new Vector3(0.78f,5.031f,-15.79f);
            mainCamera.transform.eulerAngles = new Vector3(-3.265f, 0.859f, 0);
            shopenviornment.SetActive(false);
            garragePanel.SetActive(false);
            mainCamera.transform.SetParent(null);
            buttonsounds.Play();
            try
            {
                _ads_manager.Instance._show_admob_Banner(GoogleMobileAds.Api.AdPosition.BottomRight);

            }
            catch (Exception)
            { }
        }
        else if (btnName == "Quit")
        {
            // The banner comes back after half a second through QuitAds.
            QuitPanel.SetActive(true);
            Invoke("QuitAds", 0.5f);
            buttonsounds.Play();
        }
        else if (btnName == "Yes")
        {
            try
            {
                // quitGame runs after a short delay; the banner is destroyed in its own try so an
                // ad error does not skip the rest.
                Invoke("quitGame", 0.1f);
                System.Diagnostics.Process.GetCurrentProcess().Dispose();

                try
                {
                    _ads_manager.Instance.DestroyBannerView();
                }
                catch (Exception)
                { }
            }
            catch (Exception)
            {
            }
        }
        else if (btnName == "No")
        {
            buttonsounds.Play();
            QuitPanel.SetActive(false);
            try
            {
                _ads_manager.Instance._show_admob_Banner(GoogleMobileAds.Api.AdPosition.TopLeft);
            }
            catch (Exception)
            { }

        }
        else if (btnName == "SoundOnOff")
        {
            // AudioListener.pause mutes every source at once, which also covers the button sound;
            // the music is toggled separately in the next branch.
            soundonoff = !soundonoff;
            soundbutton.GetComponent<Button>().image.sprite = soundonoff ? Sound[1] : Sound[0];
            if (soundonoff)
            {
                AudioListener.pause = false;
                buttonsounds.Play();
            }
            else
            {
                AudioListener.pause = true;
            }
        }
        else if (btnName == "musicOnOff")
        {
            // Pause and UnPause keep the track's position, unlike DisableSounds, which stops it.
            musiconoff = !musiconoff;
            musicButton.GetComponent<Button>().image.sprite = musiconoff ? music[1] : music[0];
            if (musiconoff)
            {
                mainmenumusic.UnPause();
                buttonsounds.Play();
            }
            else
            {
                mainmenumusic.Pause();
            }
        }
        else if (btnName == "control")
        {
            // Flips the stored value between 0 and 1; any nonzero value becomes 0, and the sprite
            // shows the new value.
            int control = PlayerPrefs.GetInt("control");
            PlayerPrefs.SetInt("control", (control == 0) ? 1 : 0);
            controlButton.image.sprite = button_tilt[(control == 0) ? 1 : 0];
        }
        else if (btnName == "Setting")
        {
            buttonsounds.Play();
            int control = PlayerPrefs.GetInt("control");
            // The stored control value is used directly as an index into button_tilt, so only 0 or
            // 1 keeps it in range.
            controlButton.image.sprite = button_tilt[control];
            SettingPanel.SetActive(true);
        }
        else if (btnName == "GarrageBack")
        {
            // Deactivating mainCamera hands the view back to the main-menu camera setup; the
            // banner is hidden and shown again at top-left.
            buttonsounds.Play();

            garragePanel.SetActive(false);
            mainmenuPanel.SetActive(true);
            anim.enabled = true;
            mainmenuEnviornment.SetActive(true);
            shopenviornment.SetActive(false);
            mainCamera.SetActive(false);
            try
            {
                 _ads_manager.Instance.hideBanner();
                _ads_manager.Instance._show_admob_Banner(GoogleMobileAds.Api.AdPosition.TopLeft);
            }
            catch (Exception)
            { }
        }
        else if (btnName == "Cashadd")
        {
            buttonsounds.Play();

            DealPanel.SetActive(true);
            try
            {
                _ads_manager.Instance.hideBanner();
                _ads_manager.Instance._show_admob_Banner(GoogleMobileAds.Api.AdPosition.TopLeft);

            }
            catch (Exception)
            { }
        }
        else if (btnName == "LevelSelectionBack")
        {
            // Reparents the camera to pivot_Camera with zero local position and rotation so it
            // sits exactly on the pivot, and Backpress hides the unlock-all panel half a second
            // later.
            buttonsounds.Play();
            LevelSelectionPanel.SetActive(false);
            garragePanel.SetActive(true);
            levelselectionenviornement.SetActive(false);
            shopenviornment.SetActive(true);
            bikemodels[bikeindex].GetComponent<Animator>().SetTrigger("play");
            mainCamera.transform.SetParent(pivot_Camera);
            mainCamera.transform.localPosition = Vector3.zero;
            mainCamera.transform.localRotation = Quaternion.identity;
            Invoke("Backpress", 0.5f);
            try
            {
                _ads_manager.Instance.hideBanner();

            }
            catch (Exception)
            { }
        }
        else if (btnName == "SettingBack")
        {
            buttonsounds.Play();
            SettingPanel.SetActive(false);
        }
        else if (btnName == "Dealbackbtn")
        {
            buttonsounds.Play();
            DealPanel.SetActive(false);
            garragePanel.SetActive(true);
            try
            {
                _ads_manager.Instance.hideBanner();
            }
            catch (Exception)
            { }
        }
        else if (btnName == "Next")
        {
            // The garage's second and third child buttons are locked until shopButtons runs two
            // seconds later. The index wraps, so with four models index 3 goes to 0. Price is
            // index times 45000: index 0 costs 0 and index 2 costs 90000.
            garragePanel.transform.GetChild(1).GetComponent<Button>().interactable = false;
            garragePanel.transform.GetChild(2).GetComponent<Button>().interactable = false;
            buttonsounds.Play();
            bikemodels[bikeindex].GetComponent<Animator>().SetTrigger("next");
            bikeindex++;
            if (bikeindex >= bikemodels.Length)
            {
                bikeindex = 0;
            }
            bikemodels[bikeindex].GetComponent<Animator>().SetTrigger("play");
            Pricecoinstxt[bikeindex].text = (bikeindex * 45000).ToString();
            if (PlayerPrefs.GetInt("Bike" + bikeindex) == 1)
            {
                Buybtn.SetActive(false);
                Ridebtn.SetActive(true);
            }
            else
            {
                Buybtn.SetActive(true);
                Ridebtn.SetActive(false);
            }
            foreach (Transform child in imgdetail.transform)
            {
                child.gameObject.SetActive(false);
            }
            imgdetail.transform.GetChild(bikeindex).gameObject.SetActive(true);

            if (PlayerPrefs.GetInt("Bike" + bikeindex) != 1)
            {
                foreach (Transform child in pricedetail.transform)
                {
                    child.gameObject.SetActive(false);
                }
                pricedetail.transform.GetChild(bikeindex).gameObject.SetActive(true);
            }

            if (PlayerPrefs.GetInt("Bike" + bikeindex) == 1)
            {
                foreach (Transform child in pricedetail.transform)
                {
                    child.gameObject.SetActive(false);
                }
                pricedetail.transform.GetChild(bikeindex).gameObject.SetActive(false);
                // Only an owned bike becomes the saved selection; browsing past unowned bikes
                // keeps the last owned one in "BikeModels".
                PlayerPrefs.SetInt("BikeModels", bikeindex);                
            }
            Invoke("shopButtons", 2);
        }
        else if (btnName == "Prev")
        {
            // Mirror of "Next": stepping back from index 0 wraps to the last model, and the same
            // two-second button lock applies.
            garragePanel.transform.GetChild(1).GetComponent<Button>().interactable = false;
            garragePanel.transform.GetChild(2).GetComponent<Button>().interactable = false;
            buttonsounds.Play();
            bikemodels[bikeindex].GetComponent<Animator>().SetTrigger("next");
            bikeindex--;
            if (bikeindex < 0)
            {
                bikeindex = bikemodels.Length - 1;
            }
            bikemodels[bikeindex].GetComponent<Animator>().SetTrigger("play");
            Pricecoinstxt[bikeindex].text = (bikeindex * 45000).ToString();
            if (PlayerPrefs.GetInt("Bike" + bikeindex) == 1)
            {
                Buybtn.SetActive(false);
                Ridebtn.SetActive(true);
            }
            else
            {
                Buybtn.SetActive(true);
                Ridebtn.SetActive(false);
            }
            foreach (Transform child in imgdetail.transform)
            {
                child.gameObject.SetActive(false);
            }
            imgdetail.transform.GetChild(bikeindex).gameObject.SetActive(true);

            if (PlayerPrefs.GetInt("Bike" + bikeindex) != 1)
            {
                foreach (Transform child in pricedetail.transform)
                {
                    child.gameObject.SetActive(false);
                }
                pricedetail.transform.GetChild(bikeindex).gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Bike" + bikeindex) == 1)
            {

                foreach (Transform child in pricedetail.transform)
                {
                    child.gameObject.SetActive(false);
                }
                pricedetail.transform.GetChild(bikeindex).gameObject.SetActive(false);
                PlayerPrefs.SetInt("BikeModels", bikeindex);         
            }


            Invoke("shopButtons", 2);
        }
        else if (btnName == "RateUs")
        {
            buttonsounds.Play();
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bikestunt");
        }
        else if (btnName == "levelNext")
        {
            buttonsounds.Play();
            // level_index stays within 0 to 24, and changeCamFOV is called only when it actually
            // changes.
            if (level_index < 24)
            {
                level_index++;
                changeCamFOV();
            }
        }
        else if (btnName == "levelPrev")
        {
            buttonsounds.Play();
            if (level_index > 0)
            {
                level_index--;
                changeCamFOV();
            }
        }

        else if (btnName == "buy")
        {
            // Having exactly the price is enough. For example, 100000 coins buying index 2 (90000)
            // leaves 10000, marks Bike2 owned and saves it as the selection. With too few coins,
            // the deal panel replaces the garage.
            if (PlayerPrefs.GetInt("Coins") >= bikeindex * 45000)
            {
                PlayerPrefs.SetInt("Bike" + bikeindex, 1);
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - bikeindex * 45000);
                Buybtn.SetActive(false);
                Ridebtn.SetActive(true);
                pricedetail.transform.GetChild(bikeindex).gameObject.SetActive(false);
                Invoke("Ridebtnon", 0.25f);
                PlayerPrefs.SetInt("BikeModels", bikeindex);
                Instance.pricedetail.transform.GetChild(bikeindex).gameObject.SetActive(false);
                SetText();
            }
            else
            {
                Instance.DealPanel.SetActive(true);
                Instance.garragePanel.SetActive(false);
                try
                {
                    _ads_manager.Instance.hideBanner();
                }
                catch (System.Exception)
                {
                   
                }
            }
            // The button sound plays whether the purchase succeeded or not.
            Instance.buttonsounds.Play();
        }
    }

    public void Privacy()
    {
        Application.OpenURL("http://www.bikestuntstudio.example/home/privacypolicy");
    }

    void QuitAds()
    {
        try
        {
            _ads_manager.Instance._show_admob_Banner(GoogleMobileAds.Api.AdPosition.TopLeft);
        }
        catch (Exception)
        { }
    }

    /// <summary>
    /// Invoked half a second after "LevelSelectionBack" to hide the unlock-all panel.
    /// </summary>
    void Backpress()
    {
        unlockAllLevelsPanal.SetActive(false);
    }

    /// <summary>
    /// Waits 0.25 seconds before Closeit hides the panel and brings back the top-left banner.
    /// </summary>
    public void CloseDailyReward()
    {
        Invoke("Closeit", 0.25f);
    }

    void Closeit()
    {
        weeklyRewardPanel.SetActive(false);
        try
        {
            _ads_manager.Instance._show_admob_Banner(GoogleMobileAds.Api.AdPosition.TopLeft);
        }
        catch (Exception)
        { }
    }

    public void changeCamFOV()
    {
        FOV = true;
    }
    public void NormalCamFOV()
    {
        FOV = false;
    }

    /// <summary>
    /// CurrentLevel is static, so the scene loaded next, the one at the build index after this one,
    /// can read it.
    /// </summary>
    public void LoadLevel(int levelNum)
    {
        CurrentLevel = levelNum;
        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    /// <summary>
    /// Each of these purchase methods only forwards its own number to _ads_manager.inAppDeals;
    /// ownership prefs are not changed here.
    /// </summary>
    public void removeAds()
    {
        _ads_manager.Instance.inAppDeals(0);
    }
    public void unlockAllLevels()
    {
        _ads_manager.Instance.inAppDeals(1);
    }

    public void unlockAllModes()
    {
        _ads_manager.Instance.inAppDeals(7);
    }

    public void unlockAllBikes()
    {
        _ads_manager.Instance.inAppDeals(2);
    }
    public void deal1()
    {
        _ads_manager.Instance.inAppDeals(3);
    }
    public void SpecialDeal()
    {
        _ads_manager.Instance.inAppDeals(6);
    }
    public void dea2()
    {
        _ads_manager.Instance.inAppDeals(4);
    }
    public void dea3()
    {
        _ads_manager.Instance.inAppDeals(5);
    }

    public void WatchVideoReward()
    {
        _ads_manager.Instance._show_rewarded_unity_admob(true);

    }
    public void share()
    {
        _ads_manager.Instance.inAppDeals(4);
    }

    public void dea6()
    {
        _ads_manager.Instance.inAppDeals(5);
    }

    /// <summary>
    /// Unlocks the two garage buttons that Next and Prev disable.
    /// </summary>
    void shopButtons()
    {
        garragePanel.transform.GetChild(1).GetComponent<Button>().interactable = true;
        garragePanel.transform.GetChild(2).GetComponent<Button>().interactable = true;
    }
    /// <summary>
    /// Shows both "no video" notices for two seconds.
    /// </summary>
    public void NoVideoAvailable()
    {
        notAvailableRew[0].SetActive(true);
        notAvailableRew[1].SetActive(true);
        Invoke("NoVideoAvailbeHide", 2f);
    }
    public void NoVideoAvailbeHide()
    {
        notAvailableRew[0].SetActive(false);
        notAvailableRew[1].SetActive(false);
    }
    /// <summary>
    /// Logs an analytics event and opens the channel page. The button is disabled and its pref set
    /// only on the first call, but 1000 coins are added on every call.
    /// </summary>
    public void subsribe()
    {
        Analytics.CustomEvent("youtube", new Dictionary<string, object>
        {
            { "index", 3 },
        });
        Application.OpenURL("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
        if (PlayerPrefs.GetInt("YouTubeClicked") == 0)
        {
            youtubeButton.interactable = false;
            PlayerPrefs.SetInt("YouTubeClicked", 1);
        }
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 1000);
        SetText();

    }
    /// <summary>
    /// Only sets the sharing flag, logs an event and opens the page; the reward is decided later by
    /// FinalTwitterTimer.
    /// </summary>
    public void Follow()
    {

        isTwitterSharing = true;

        Analytics.CustomEvent("twitter", new Dictionary<string, object>
        {
            { "index", 2 },
        });
        Application.OpenURL("https://twitter.com/example_studio");
    }

    public void Like()
    {
        isFacebookSharing = true;

        Analytics.CustomEvent("facebook", new Dictionary<string, object>
        {
            { "index", 1 },
        });
        Application.OpenURL("https://www.facebook.com/example.studio/");
    }

    /// <summary>
    /// Closes one layer per call, in priority order: weekly reward, quit, settings and deal panels,
    /// then main-menu popups, then garage, level selection and mode selection. Nothing happens
    /// while forceFullMenu is shown. For example, on the main menu with freePanel and
    /// ClaimTwitterReward open, the first Escape closes the claim, the second closes freePanel and
    /// the third opens QuitPanel.
    /// </summary>
    public void back_operation()
    {
        if (!forceFullMenu.activeSelf)
        {
            if (weeklyRewardPanel.activeSelf)
            {
                weeklyRewardPanel.SetActive(false);

            }
            else if (QuitPanel.activeSelf)
            {
                QuitPanel.SetActive(false);
                _ads_manager.Instance._show_admob_Banner(GoogleMobileAds.Api.AdPosition.TopLeft);
            }
            else if (SettingPanel.activeSelf == true)
            {
                SettingPanel.SetActive(false);
            }
            else if (DealPanel.activeSelf == true)
            {
                DealPanel.SetActive(false);
            }
            else if (mainmenuPanel.activeSelf)
            {
                if (freePanel.activeSelf)
                {
                    if(ClaimTwitterReward.activeSelf)
                    {
                        ClaimTwitterReward.SetActive(false);
                    }
                    else if(noTwitterReward.activeSelf)
                    {
                        noTwitterReward.SetActive(false);
                    }
                    else
                    {
                        freePanel.SetActive(false);
                    }
                }
                else if (PremiumPanel.activeSelf)
                {
                    PremiumPanel.SetActive(false);
                }
                else
                {
                    QuitPanel.SetActive(true);
                    Invoke("QuitAds", 0.5f);
                }
            }
            else if (garragePanel.activeSelf == true)
            {

                if (shopInAppPanel.activeSelf)
                {
                    shopInAppPanel.SetActive(false);
                }
                else if (GameManager.isForceFullyPurchasing)
                {
                    IfForceFullyPurchase();
                }
                else
                {
                    if (!shopInAppPanel.activeSelf)
                    {
                        mainCamera.SetActive(false);
                        garragePanel.SetActive(false);
                        shopenviornment.SetActive(false);
                        mainmenuPanel.SetActive(true);
                        mainmenuEnviornment.SetActive(true);


                    }
                }
            }
            else if (LevelSelectionPanel.activeSelf)
            {
                // The unlock-all panel is closed first; the next call returns to the garage and
                // replays the current bike's play animation.
                if (unlockAllLevelsPanal.activeSelf)
                {
                    unlockAllLevelsPanal.SetActive(false);
                }
                else
                {
                    levelselectionenviornement.SetActive(false);
                    LevelSelectionPanel.SetActive(false);
                    garragePanel.SetActive(true);
                    shopenviornment.SetActive(true);
                    bikemodels[bikeindex].GetComponent<Animator>().SetTrigger("play");
                }
            }
            else
            {
                // Reached only when none of the checked panels is active; an open rate-us button
                // is hidden before mode selection itself closes.
                if (modeSelection.activeSelf)
                {
                    if (rateusbtn.activeSelf)
                    {
                        rateusbtn.SetActive(false);
                    }
                    else
                    {
                        modeSelection.SetActive(false);
                        LevelSelectionPanel.SetActive(false);
                        garragePanel.SetActive(true);
                        shopenviornment.SetActive(true);
                        bikemodels[bikeindex].GetComponent<Animator>().SetTrigger("play");
                    }
                }
            }
        }
    }
}

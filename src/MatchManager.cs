/*
 * Runs the level, level-select and mode-select menus around a play session. Awake resets the
 * static flags for each newly loaded scene and sets up panels and ads for it. Update turns the
 * Escape key into pause, close or leave, depending on wingame, lostgame, paused and
 * ExitPause.disablebtns. The button handlers swap which panels are active, freeze or restore
 * Time.timeScale, log analytics events and load scenes. The static fields outlive scene loads and
 * carry that state between handlers. The end and pause screens must therefore set their flags
 * before close or Escape can route the player back correctly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MatchManager : MonoBehaviour
{
    public GameObject SetON;
    public GameObject SetOFF;
    public GameObject data;
    public GameObject social;
    public GameObject social1;
    public GameObject lost;
    public GameObject win;
    public GameObject hudcam;
    public GameObject setcam;
    public GameObject pausepressed;
    public GameObject levl;
    public GameObject settin;
    public GameObject levels;
    /// <summary>
    /// Static, so the end-of-level state stays visible after a call returns. Awake clears both on
    /// every scene load, and Update and close branch on them to decide which screen to show or
    /// leave.
    /// </summary>
    public static bool wingame;
    public static bool lostgame;
    public Resolution Res;
    public GameObject gameobj;
    public GameObject back;
    public GameObject setobj;
    public GameObject depot;
    public GameObject nextlvl;
    public GameObject gamecompleted;
    public string level;
    public string level1;
    /// <summary>
    /// Label sent with replay analytics events. It is set to the screen the player came from
    /// (pause, win or lose) and emptied in Awake.
    /// </summary>
    private string source = string.Empty;
    /// <summary>
    /// Set when an end screen or nextlevel turns SoundController.isplayed off. Awake, retry,
    /// levelselect and fromfirst then turn it back on and clear this flag, so the hand-back happens
    /// at most once.
    /// </summary>
    public static bool inside = false;
    public bool completed = false;
    public GameObject pedalmarker;
    public GameObject pedalboard;
    /// <summary>
    /// True while the pause screen is up. Update, OnApplicationFocus, retry and levelselect read it
    /// to choose their branch or analytics event.
    /// </summary>
    public static bool paused;
    public GameObject score;
    public GameObject loading;
    /// <summary>
    /// Raised when settings are opened on LevelSelection, so that Escape there closes them instead
    /// of doing nothing.
    /// </summary>
    public static bool settingclicked = false;
    /// <summary>
    /// Screen name passed as the Source value of the help analytics event in settingon.
    /// </summary>
    public static string path;
    public float scaleup;
    public float scaledown;
    public static bool pedaled;
    public static bool braked;
    public ScoreManager mobile;
    public GameObject nextenable;
    public GameObject nextdisable;
    public GameObject newCar;
    public GameObject newMode;
    public CustomGoogleAd cga;
    public GameObject helpscreen;
    public GameObject feedbackScreen;
    public MobileCarController MCC;

    /// <summary>
    /// settingon fills these five by name lookup and close reactivates them. GameObject.Find only
    /// returns active objects, so after they are hidden these cached references are the only way to
    /// show them again.
    /// </summary>
    private GameObject right;
    private GameObject left;
    private GameObject blackright;
    private GameObject blackleft;
    private GameObject TotalStars;
    private GameObject SoundManager;
   private static MatchManager instance = null;

    private void Awake()
    {
        // A saved Sound value of 0 mutes everything through the global listener volume; with no
        // saved value the default of 1 leaves volume alone.
        if (PlayerPrefs.GetInt("Sound", 1) == 0)
        {
            AudioListener.volume = 0;
        }

        // Lower the two flags that the tutorial (display) and the feedback screen raise, so a new
        // scene starts with neither in effect.
        ExitPause.disabletime = false;
        ExitPause.disablebtns = false;
        // The ad component is found by object name. If it is absent, cga keeps any inspector
        // value, and every later ad call checks cga for null first.
        GameObject cga_obj = GameObject.Find("CustomGoogleAd");
        if (cga_obj != null)
        {
            cga = cga_obj.GetComponent<CustomGoogleAd>();
        }

        
        // Scenes whose name contains "lvl" are playable levels; only those start with the in-game
        // ad shown.
        if (cga != null && Application.loadedLevelName.Contains("lvl"))
        {
            cga.showIngameAd();
        }

        Resources.UnloadUnusedAssets();
        // The static flags persist across scene loads, so each scene resets them here before
        // anything reads them.
        wingame = false;
        lostgame = false;
        completed = false;
        pedaled = false;
        braked = false;

        source = string.Empty;

        // Completes a sound hand-back left by an end screen, provided Onoffsound.switching is set.
        if (inside && Onoffsound.switching)
        {
            SoundController.isplayed = true;
            inside = false;
        }


        inside = false;

       


        // LevelSelection gets its own setup: the loading panel is hidden, setcam is shown and the
        // help-event path is labelled.
        if (Application.loadedLevelName == "LevelSelection")
        {
            loading.SetActive(false);
            setcam.SetActive(true);
            path = "Level Select Screen";
        }
        else if(Application.loadedLevelName!="MainMenu")
        {
            // Every scene other than LevelSelection and MainMenu is treated as a level, and the
            // display coroutine plays its intro.
            StartCoroutine("display");

            if(loading!=null)
            loading.SetActive(false);

            path = string.Empty;

            // The next-level button is never enabled on lvl20. Elsewhere it is enabled only when
            // the PlayerPrefs value under mobile.levellock equals 1; with mobile missing or any
            // other value, the disabled version shows.
            if (Application.loadedLevelName == "lvl20")
            {
                nextdisable.SetActive(true);
                nextenable.SetActive(false);
            }
            else
            {
                if (mobile!=null && PlayerPrefs.GetInt(mobile.levellock) == 1 )
                {
                    nextdisable.SetActive(false);
                    nextenable.SetActive(true);
                }
                else
                {
                    if (nextdisable != null) { nextdisable.SetActive(true); }
                    if (nextenable != null) { nextenable.SetActive(false); }
                }
            }
        }

        Input.multiTouchEnabled = true;
        // Level scenes request ads up front and start with the feedback screen hidden.
        if (Application.loadedLevelName.Contains("lvl"))
        {
            MopubAds._requestAds();
            feedbackScreen.SetActive(false);
        }

    }

    /// <summary>
    /// Intro coroutine started from Awake. On lvl1 it waits 0.01 s, then shows the help screen once
    /// and stores ShowTutorial=1 so later runs skip it. On other levels it shows depot for two
    /// seconds. Both paths hide depot at the end. WaitForSeconds uses scaled time, so a pause
    /// during the wait holds depot on screen until time resumes.
    /// </summary>
    IEnumerator display()
    {
           
            MCC = FindObjectOfType(typeof(MobileCarController)) as MobileCarController;

            if (Application.loadedLevelName == "lvl1")
            {
                yield return new WaitForSeconds(0.01f);

                // show tutorial if new game

                if (PlayerPrefs.GetInt("ShowTutorial", 0) == 0)
                {
                    // disabletime stays raised while help is up; skipHelp lowers it again.
                    ExitPause.disabletime = true;
                    helpscreen.SetActive(true);

                    PlayerPrefs.SetInt("ShowTutorial", 1);
                }

            }
            else
            {
                if (depot != null)
                { depot.SetActive(true); }

                yield return new WaitForSeconds(2);
            }

        if (depot != null)
        { depot.SetActive(false); }
    }

    #region help Buttons
    /// <summary>
    /// Hides the tutorial from display and lowers the flag display raised.
    /// </summary>
    private void skipHelp()
    {
        helpscreen.SetActive(false);
        ExitPause.disabletime = false;
    }
    private void OpenGarage()
    {
		// Loaded additively, so the current scene and its state stay loaded underneath.
		Application.LoadLevelAdditive("Garage");
    }

    private void OpenSettings()
    {
		Application.LoadLevelAdditive ("Settings");
    }
    #endregion

	#region Back Button
	
	private void Update()
	{
		
		
        // In a level, Escape is checked in order. First, an end screen with buttons enabled leaves
        // the level. Second, the pause screen leaves the level. Third, the feedback screen closes
        // back to the win screen. Otherwise it pauses. For example, Escape during play pauses, and
        // a second Escape leaves rather than resumes.
        if (Input.GetKeyDown(KeyCode.Escape)) // when user presses back key
        {
            if (Application.loadedLevelName.Contains("lvl"))
            {

                if ((wingame || lostgame) && !ExitPause.disablebtns)//exit to levelselction(lost and won screen)
                {
                    if (cga != null)
                    {
                        cga.hideIngameAd();
                    }
                    wingame = false;
                    lostgame = false;

                    MoPubAndroid.hideBanner(true);
                    // Scenes whose name contains "21" return to ModeSelect instead of
                    // LevelSelection.
                    if (!Application.loadedLevelName.Contains("21"))
                    {
                        Application.LoadLevel("LevelSelection");
                    }
                    else
                    {
                        // return to mode select for trial
                        Application.LoadLevel("ModeSelect");
                    }
                    
                }

                else if (paused) // exit to levelselction (pause screen)
                {
                    if (cga != null)
                    {
                        cga.hideIngameAd();
                    }
                    paused = false;
                    MoPubAndroid.hideBanner(true);
                    if (!Application.loadedLevelName.Contains("21"))
                    {
                        Application.LoadLevel("LevelSelection");
                    }
                    else
                    {
                        // return to mode select for trial
                        Application.LoadLevel("ModeSelect");
                    }

                }

                else if (wingame && ExitPause.disablebtns)// button from feedback screen
                {
                    feedbackScreen.SetActive(false);
                    close();
                }
                else
                {
                    // pause the game
                    if (cga != null)
                    {
                        cga.hideIngameAd();
                    }
                    pause();
                }

            }
            // With settings open on LevelSelection, Escape closes them through the same path as
            // the close button.
            if (Application.loadedLevelName == "LevelSelection" && settingclicked)
            {
                close();
                settingclicked = false;
            }
        }
	}

	void OnApplicationFocus()
	{
        // Pauses a level that is running when the focus message arrives; an end screen or an
        // existing pause is left as it is.
        if (Application.loadedLevelName.Contains("lvl") && wingame == false && lostgame == false && paused==false)
        {
			pause ();
		}
	}

	#endregion
	
	#region Settings, close, restart, proceed, restart buttons
    /// <summary>
    /// Opens the settings panel. On LevelSelection it hides the level lists, arrows and star total;
    /// in a level it hides the score, end and pause panels instead.
    /// </summary>
    void settingon()
    {
        FlurryHelper.LogEvent("Open Help", new string[] { "Level-", level, "Source", MatchManager.path });
        MoPubAndroid.hideBanner(true);

		if (Application.loadedLevelName == "LevelSelection")
        {
            MoPubAndroid.hideBanner(true);
            settingclicked = true;
            levels.SetActive(false);
            levl.SetActive(false);
            settin.SetActive(true);
            SetON.SetActive(false);
            data.SetActive(true);
            SetOFF.SetActive(true);

            
            // Arrow and star objects are looked up now, while still active, and kept for close.
            right = GameObject.Find("Right");

            left = GameObject.Find("Left");

            blackright = GameObject.Find("BlackRight");

            blackleft = GameObject.Find("BlackLeft");

			TotalStars = GameObject.Find ("TotalStars");

            if (right != null)
            { right.SetActive(false); }

            if (left != null)
            { left.SetActive(false); }

            blackright.SetActive(false);
            blackleft.SetActive(false);

			if (TotalStars != null)
			{TotalStars.SetActive (false);}
        }
        else
        {
            score.SetActive(false);
            SetON.SetActive(false);
            data.SetActive(true);
            SetOFF.SetActive(true);
            lost.SetActive(false);
            win.SetActive(false);
            social.SetActive(false);
            social1.SetActive(false);
            pausepressed.SetActive(false);

        }
    }

    /// <summary>
    /// Closes whatever overlay is up, checked in order: settings on LevelSelection, the win screen
    /// with buttons enabled, the lose screen, the win screen reached from feedback, and finally the
    /// pause screen. The last case puts the player back into play.
    /// </summary>
    public void close()
    {
        paused = false;
        if (Application.loadedLevelName == "LevelSelection")
        {
            if (right != null)
            { right.SetActive(true); }

            if (left != null)
            { left.SetActive(true); }

            blackright.SetActive(true);
            blackleft.SetActive(true);

			if (TotalStars != null)
			{TotalStars.SetActive (true);}

            SetON.SetActive(true);
            SetOFF.SetActive(false);
            settingclicked = false;
            MoPubAndroid.hideBanner(true);
            data.SetActive(false);
            levels.SetActive(true);
            levl.SetActive(true);
            settin.SetActive(false);
        }
        else if (wingame && !ExitPause.disablebtns)
        {
            if (cga != null)
            {
                cga.hideIngameAd();
            }
            score.SetActive(true);
            MoPubAndroid.hideBanner(false);
            SetON.SetActive(true);
            SetOFF.SetActive(false);
            win.SetActive(true);
            data.SetActive(false);
            social.SetActive(true);
        }
        else if (lostgame)
        {
            if (cga != null)
            {
                cga.hideIngameAd();
            }
            score.SetActive(true);
            MoPubAndroid.hideBanner(false);
            SetON.SetActive(true);
            SetOFF.SetActive(false);
            lost.SetActive(true);
            data.SetActive(false);
            social1.SetActive(true);
        }
        else if(wingame && ExitPause.disablebtns)
        {
            // Lowers the flag that feedback raised, so Escape and close treat the win screen
            // normally again.
            ExitPause.disablebtns = false;
            Debug.Log("enter feed back comnd");
            score.SetActive(true);
            SetON.SetActive(true);
            win.SetActive(true);
            social.SetActive(true);
            social1.SetActive(false);
            gameobj.SetActive(true);
            setobj.SetActive(true);
        }
        else
        {
            if (cga != null)
            {
                cga.showIngameAd();
            }
            MoPubAndroid.hideBanner(true);

            social.SetActive(false);
            social1.SetActive(false);
            setobj.SetActive(false);
            gameobj.SetActive(false);
            back.SetActive(false);
            data.SetActive(false);
            hudcam.SetActive(true);

			// Only this branch restores time; the end-screen branches leave Time.timeScale as it
			// was.
			Time.timeScale = 1;


            SetON.SetActive(true);
            SetOFF.SetActive(false);

        }
    }

    /// <summary>
    /// Restarts the current level. It clears the pause and end flags, logs a replay event named
    /// after level and reloads the scene by build index; the reloaded scene's Awake then resets the
    /// rest.
    /// </summary>
    private void retry()
    {
        if (paused && level != "Level 21")
        {
            FlurryHelper.LogEvent("TP - Replay (From Pause Screen)");
        }
        paused = false;

        if (cga != null)
        {
            cga.showIngameAd();
        }

        wingame = false;
        lostgame = false;
        loading.SetActive(true);
        score.SetActive(false);

        // "Level 21" logs time-trial replay events; every other level logs a per-level event with
        // the source screen.
        if (level != "Level 21")
        {
            FlurryHelper.LogEvent("TP - Replay " + level, new string[] { "Source", source });
            
        }
        else
        {
            FlurryHelper.LogEvent("TT - Replay Level", new string[] { "Source", source });
            // The per-spot event is sent only for spots below 11; for example, ttsn 10 logs and
            // ttsn 11 does not.
            if (carparkcontrol.ttsn < 11)
                FlurryHelper.LogEvent("TT - Replay Parking Spot " + carparkcontrol.ttsn, new string[] {"Taxiused ",CarSelection.carused });
        }

        MoPubAndroid.hideBanner(true);

        if (inside && Onoffsound.switching)
        {
            SoundController.isplayed = true;
            inside = false;
        }

        Application.LoadLevel(Application.loadedLevel);
    }

    private void levelselect()
    {
        if (paused)
        {
            FlurryHelper.LogEvent("TP - Home Screen (From Pause Screen)");
        }
        else
        {
            FlurryHelper.LogEvent("Home Screen");
        }
        
        // Time.timeScale is global and survives scene loads, so it must be reset to 1 before
        // leaving a paused level.
        Time.timeScale = 1;

        paused = false;
        wingame = false;
        lostgame = false;

        MoPubAndroid.hideBanner(true);
        
        if (inside)
        {
            SoundController.isplayed = true;
            inside = false;
        }

        if (cga != null)
        {
            cga.hideIngameAd();
        }
        Application.LoadLevel("LevelSelection");
    }

    /// <summary>
    /// Shows the lose screen. It sets lostgame so Escape and close treat it as an end screen, stops
    /// the SoundManager music and hides the HUD camera.
    /// </summary>
    private void gamelost()  // lost screen
    {


        // The time-trial event is chosen by build index 22; every other index logs the parking
        // event.
        if (Application.loadedLevel == 22)
        {
            FlurryHelper.LogEvent("End Screen - Time Trial");
        }
        else
        {
            FlurryHelper.LogEvent("End Screen - Taxi Parking");
        }

        if (cga != null)
        {
            cga.hideIngameAd();
        }
        MoPubAndroid.hideBanner(false);

        FlurryHelper.LogEvent("End Screen");

        source = "Lose Screen";

        path = "Level end screen";
        lostgame = true;

        if (GameObject.Find("SoundManager") != null)
        {
            GameObject.Find("SoundManager").audio.Stop();
        }

        hudcam.SetActive(false);


        lost.SetActive(true);

        social1.SetActive(true);
        setobj.SetActive(true);
        gameobj.SetActive(true);

        back.SetActive(true);


        

        // If the sound controller was playing, it is switched off here and inside records that it
        // must be turned back on later.
        if (SoundController.isplayed)
        {
            SoundController.isplayed = false;
            inside = true;
        }

        Debug.Log("rate us called");
        rateuscount.ShowRateUsPopUps();
        // The full-screen ad call is skipped on lvl1.
        if (Application.loadedLevelName != "lvl1")
        { MopubAds._displayAdd(); }

    }

    /// <summary>
    /// Shows the win screen, and may first raise unlock popups driven by the saved totalStars
    /// count.
    /// </summary>
    private void gamewin() // won screen
    {
        if (Application.loadedLevel == 22)
        {
            FlurryHelper.LogEvent("End Screen - Time Trial");
        }
        else
        {
            FlurryHelper.LogEvent("End Screen - Taxi Parking");
        }

        // Car unlocks are an if/else chain, so at most one car is unlocked per win. With 13 stars
        // and neither car unlocked, only the first car unlocks now; the second follows on a later
        // win. Each unlock stores its flag, so its popup appears once.
        if (PlayerPrefs.GetInt("unlockedOmni", 0) == 0 && PlayerPrefs.GetInt("totalStars") >= 5)
        {
            PlayerPrefs.SetInt("showOmni", 1);
            newCar.SetActive(true);
            score.SetActive(false);
            PlayerPrefs.SetInt("unlockedOmni", 1);
            FlurryHelper.LogEvent("Unlock Omni - Popup");
        }
        else if (PlayerPrefs.GetInt("unlockedSantro", 0) == 0 && PlayerPrefs.GetInt("totalStars") >= 12)
        {
            PlayerPrefs.SetInt("showSantro", 1);
            newCar.SetActive(true);
            score.SetActive(false);
            PlayerPrefs.SetInt("unlockedSantro", 1);
            FlurryHelper.LogEvent("Unlock Santro - Popup");
        }

        // The new-mode unlock at 20 stars is checked on its own, so it can appear in the same win
        // as a car unlock.
        if (PlayerPrefs.GetInt("unlockedTT", 0) == 0 && PlayerPrefs.GetInt("totalStars") >= 20)
        {
            newMode.SetActive(true);
            score.SetActive(false);
            PlayerPrefs.SetInt("unlockedTT", 1);
        }

        MoPubAndroid.hideBanner(false);
        if (cga != null)
        {
            cga.hideIngameAd();
        }
        path = "Level win screen";
        source = "Win Screen";
        // won shows depot for three seconds while the win screen is up.
        StartCoroutine("won");
        wingame = true;

        if (GameObject.Find("SoundManager") != null)
        {
            GameObject.Find("SoundManager").audio.Stop();
        }

        hudcam.SetActive(false);


        win.SetActive(true);

        social.SetActive(true);
        setobj.SetActive(true);
        gameobj.SetActive(true);
        back.SetActive(true);

        if (SoundController.isplayed)
        {
            SoundController.isplayed = false;
            inside = true;
        }

        Debug.Log("rate us called");
        rateuscount.ShowRateUsPopUps();
        if (Application.loadedLevelName != "lvl1")
        { MopubAds._displayAdd(); }
    }

    IEnumerator won()
    {
       depot.SetActive(true);

        yield return new WaitForSeconds(3);
        depot.SetActive(false);
    }


    /// <summary>
    /// Freezes play and shows the pause panel. The music is dimmed to volume 0.4 and pitch 0.95,
    /// and the SoundManager found here is kept in a field so resume can restore it.
    /// </summary>
    public void pause()
    {
        paused = true;

        if (level == "Level 21")
        {
            FlurryHelper.LogEvent("TT - Pause Screen");

        }
        else
        {
            FlurryHelper.LogEvent("TP - Pause Screen");

        }

        SoundManager = GameObject.Find("SoundManager");

        if (SoundManager != null)
        {
            SoundManager.audio.volume = 0.4f;
            SoundManager.audio.pitch = 0.95f;
        }

		// A timeScale of 0 stops physics and scaled timers. resume, close's final branch and the
		// scene-leaving handlers set it back to 1.
		Time.timeScale = 0;

        if (cga != null)
        {
            cga.hideIngameAd();
        } 

        MoPubAndroid.hideBanner(false);

        source = "Pause Screen";
		
		path = "Game pause screen";
		
		hudcam.SetActive(false);

        pausepressed.SetActive(true);
        setobj.SetActive(true);
        gameobj.SetActive(true);
        back.SetActive(true);
    }

    /// <summary>
    /// Undoes pause. It restores music volume and pitch through the SoundManager cached by pause,
    /// returns time to 1 and hides the overlay panels.
    /// </summary>
    private void resume()// pause to gamescreen
    {
        MoPubAndroid.hideBanner(true);
        paused = false;
    

        if (SoundManager != null)
        {
            SoundManager.audio.volume = 1f;
        }
        if (SoundManager != null)
        {
            SoundManager.audio.pitch = 1f;
        }

        Time.timeScale = 1;

        if (cga != null)
        {
            cga.showIngameAd();
        }

        wingame = false;
        lostgame = false;

        MoPubAndroid.hideBanner(true);

        hudcam.SetActive(true);

        social.SetActive(false);
        social1.SetActive(false);
        
        setobj.SetActive(false);
        gameobj.SetActive(false);
        back.SetActive(false);
        pausepressed.SetActive(false);
    }

    private void nextlevel()
    {
        score.SetActive(false);
        MoPubAndroid.hideBanner(true);

        // The event name is taken from the level1 string as set on this component.
        FlurryHelper.LogEvent(level1);

        // The last parking level and the time-trial level have no next scene, so both go to mode
        // select marked completed.
        if (Application.loadedLevelName == "lvl20" || Application.loadedLevelName == "lvl21")
        {
            // Hands sound playback over through inside before going to mode select.
            SoundController.isplayed = false;
            inside = true;
            completed = true;
            modeSelect();
        }
        else
        {
            loading.SetActive(true);
            if (cga != null)
            {
                cga.showIngameAd();
            }
            // The next level is loaded by build index, carparkcontrol.levelindex + 1. Level scenes
            // must be listed in the build settings in play order.
            Application.LoadLevel(carparkcontrol.levelindex + 1);
        }

    }
	
    private void campos()
    {
    }

    private void play()
    {

        Time.timeScale = 1;
        FlurryHelper.LogEvent("Game Start");
        Application.LoadLevel("ModeSelect");
		GoogleCloudMessaging.clearBadge ();
    }

    /// <summary>
    /// Leaves for ModeSelect with time restored. In lvl21 the analytics event tells a pause exit
    /// from an end-screen exit; other levels log only pause exits.
    /// </summary>
    private void modeSelect()
    {
        if (cga != null)
        {
            cga.hideIngameAd();
        }
        Time.timeScale = 1;
        paused = false;
        MoPubAndroid.hideBanner(true);

        if (Application.loadedLevelName == "lvl21")
        {
            if (lostgame == false && wingame == false)
            {
                FlurryHelper.LogEvent("TT - Home Screen (From Pause Screen)");
            }
            else
            {
                FlurryHelper.LogEvent("TT - Home Screen");
            }
        }
        else if(lostgame == false && wingame == false)
        {
            FlurryHelper.LogEvent("TP - Home Screen (From Pause Screen)");
        }

        Application.LoadLevel("ModeSelect");
    }

    private void backToIntro()
    {
        Time.timeScale = 1;
        Application.LoadLevel("MainMenu");
        if (cga != null)
        {
            cga.hideIngameAd();
        }
        MoPubAndroid.hideBanner(true);
    }

    private void playParking()
    {
        FlurryHelper.LogEvent("Select Taxi Parking");
        FlurryHelper.LogEvent("TP - Level Select Screen");
        Time.timeScale = 1;
        // trial is 0 for parking and 1 for time trial; only playParking and playTrial set it.
        trial = 0;
        Application.LoadLevel("LevelSelection");
    }

    public static int trial = 0;
    /// <summary>
    /// Time trial opens only when the star values stored under keys lvl1 to lvl20 add up to at
    /// least 20. With 19, nothing happens and no message is shown.
    /// </summary>
    private void playTrial()
    {
        FlurryHelper.LogEvent("Select Time Trial");

        int totalstars = 0;
        for (int i = 1; i < 21; i++)
        {
            totalstars += PlayerPrefs.GetInt("lvl" + i);
        }

        if (totalstars >= 20)
        {
            FlurryHelper.LogEvent("TT - Start Level");
            MoPubAndroid.hideBanner(true);
            loading.SetActive(true);
            Time.timeScale = 1;
            // The trial always starts from spot 1.
            carparkcontrol.ttsn = 1;
            trial = 1;
            Application.LoadLevel("lvl21");
        }
    }

    /// <summary>
    /// Finishes any sound hand-back, then goes to LevelSelection.
    /// </summary>
    void fromfirst()
    {

        if (inside)
        {
            SoundController.isplayed = true;
            inside = false;
        }

        Application.LoadLevel("LevelSelection");

        if (cga != null)
        {
            cga.hideIngameAd();
        }
        
    }

    #endregion
	
    #region Social share

    /// <summary>
    /// Each share handler logs an event and opens its external link only when the network is
    /// reachable; otherwise it shows the no-network popup.
    /// </summary>
    private void facebook()
    {
        FlurryHelper.LogEvent("FB Share");

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Application.OpenURL("http://share.example/appsharer/index.php?appID=com.ralnovan.mumbaitaxi&feed=FB&source=android");
        }
        else
        {
            ExitPause.NoNetworkpopup();
        }
    }

    private void whatsapp()
    {
        FlurryHelper.LogEvent("Whatsapp Share");
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Application.OpenURL("whatsapp://send?text=Hey! Drive the iconic Indian taxi and take over busy Mumbai roads. Claim your parking spot before it’s gone. Download Taxi 3D " +
                                " Parking India from\n" + "http://link.example/taxi3d");
        }
        else
        {
            ExitPause.NoNetworkpopup();
        }
    }
    private void Twitter()
    {
        FlurryHelper.LogEvent("Twitter Share");

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Application.OpenURL("http://share.example/appsharer/index.php?appID=com.ralnovan.mumbaitaxi&feed=Tweet&source=android");
        }
        else
        {
            ExitPause.NoNetworkpopup();
        }
    }

    private void rateus()
    {
        FlurryHelper.LogEvent("Rate Us");
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Application.OpenURL("market://details?id=com.ralnovan.mumbaitaxi");
        }
        else
        {
            ExitPause.NoNetworkpopup();
        }
    }

    private void moregames()
    {
        FlurryHelper.LogEvent("More Games");
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // Opening more games also clears the notification badge.
            GooglePNS.ShouldShowBadge = false;
            GoogleCloudMessaging.clearBadge();
            Application.OpenURL("http://www.studio.example/?utm_source=game&utm_medium=mumbai_taxi_3d_parking_android&utm_campaign=android_more_games");
        }
        else
        {
            ExitPause.NoNetworkpopup();
        }
    }

    /// <summary>
    /// Opens the feedback screen and raises disablebtns. While it is raised, Escape and close take
    /// their feedback branch and do not leave the level. The win and social panels are hidden
    /// meanwhile.
    /// </summary>
    private void feedback()
    {
        feedbackScreen.SetActive(true);
        ExitPause.disablebtns = true;
        score.SetActive(false);
        SetON.SetActive(false);
        win.SetActive(false);
        social.SetActive(false);
        social1.SetActive(false);
        gameobj.SetActive(false);
        setobj.SetActive(false);
    }

    public void mail()
    {
        FlurryHelper.LogEvent("Email share");
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // The message body is built in parts and handed to the platform email composer with a
            // fixed subject.
            StringBuilder Sb = new StringBuilder();
            Sb.Append("Hey!\n\n");
            Sb.Append("I’m actually driving a taxi through Mumbai! Can you believe it? There’s this super-cool 3D game that puts me right in the driver’s seat.\n\n");
            Sb.Append("I’ve steered through Bandra, Malad, Dadar, maybe tomorrow I’ll cruise through Kurla. The game is so much fun!\n\n");
            Sb.Append("http://link.example/taxi3d" + "\n\n");

            EtceteraAndroid.showEmailComposer("", "You must try it out!", Sb.ToString(), false);
        }
        else
        {
            ExitPause.NoNetworkpopup();
        }
    }
    #endregion
}

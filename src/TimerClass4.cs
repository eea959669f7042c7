/*
 * Runs a level's countdown and its end screens. Start resets the shared static flags and sets the
 * clock to 135 seconds. Update lowers the clock while Score.isPausee is false and splits it into
 * minutes, seconds and hundredths, and OnGUI draws the timer and whichever panel applies. When the
 * static enemyLength equals 12, showMissionComplete sets next two seconds later, and OnGUI then
 * stores progress in PlayerPrefs and shows the complete panel. When the clock reaches zero and
 * Status5.died is not 8, OnGUI shows the fail panel, whose buttons restart the scene or load build
 * index 1.
 */
using UnityEngine;
public class TimerClass4 : MonoBehaviour
{
    /// <summary>
    /// Set by the fail panel's restart button just before the scene reloads; Start clears it again
    /// on the next load.
    /// </summary>
    public static bool levelRestart;
    public GameObject player;
    /// <summary>
    /// Static counter reset by Start. Update opens the complete panel only when it equals exactly
    /// 12, so a count that jumps past 12 does not trigger it.
    /// </summary>
    public static int enemyLength;
    /// <summary>
    /// Remaining seconds. Being static, it is shared by every instance and kept across scene loads
    /// until Start sets it again.
    /// </summary>
    public static float myTimer;
    public Texture timerframe;
    public bool isGameOver;
    public string textTime;
    int minutes;
    int seconds;
    int fraction;
    bool isInMyTimer;
    public bool indication;
    public bool startnow; 
    public static int died;
    public static bool achieved;
    public Texture time;
    public GUISkin guiSkin;
    public Texture missioncomplete;
    public Texture missioncomplete1;
    public Texture levelfail;
    public Texture levelfail1;
    public GameObject cam;  
    public bool level_second;
    public Texture objective_level2;
    public Texture objective2;
    /// <summary>
    /// One-shot guards: OnGUI clears them after the first cursor unlock and PlayerPrefs write on
    /// the complete or fail panel, so those run once per load. Start resets both to true.
    /// </summary>
    public static bool LevelClear = true;
    public static bool Death_Ad = true;
   
    bool alert;
    bool alert1;

    public bool next;
    /// <summary>
    /// Shows the "4 Seconds Added" label in OnGUI until hideSecondsAdded clears it; nothing in this
    /// class sets it to true.
    /// </summary>
    public static bool min;

    /// <summary>
    /// Screenshot counter that gives each capture a distinct file name.
    /// </summary>
    public int i;

    /// <summary>
    /// Static result flags reset by Start and set by OnGUI while the matching panel is shown.
    /// </summary>
    public static bool MissionComplete_bool;
    public static bool GameOver_bool;
    /// <summary>
    /// Once either end panel sets this, OnGUI stops reformatting textTime, so the label freezes on
    /// the last value it showed.
    /// </summary>
    bool timer_hide_bool;

    // Use this for initialization
    void  Start (){


       LevelClear = true;
        Death_Ad = true;
        timer_hide_bool = false;
  
        levelRestart = false;
        enemyLength = 0;
        next =false;
        
       
        // During play the player is active and the panel camera is off; both end panels swap them.
        player.SetActive (true);
        cam.SetActive(false);

        minutes = 0;
        seconds = 0;
        fraction = 0;
        // 135 seconds reads as 02:15:00 on the first frame.
        myTimer = 135f;
        MissionComplete_bool = false;
        GameOver_bool = false;
    }
    
   
        

        
	// Update is called once per frame
	void  Update (){

        // Update runs every frame, so another two-second Invoke is queued on each frame the count
        // stays at 12. next becomes true when the first of them fires.
        if (enemyLength == 12)
        {
            Invoke("showMissionComplete", 2f);
        }
     

        // Subtracting Time.deltaTime makes the clock follow real elapsed time, and the clock stops
        // while the game reports itself paused.
        if (Score.isPausee == false)
            myTimer -= Time.deltaTime;

        isInMyTimer = true;
        // The cast applies before the division and the modulo. For myTimer 75.37, the whole 75
        // gives minutes 1 and seconds 15, and 7537 % 100 gives fraction 37, so the label reads
        // 01:15:37.
        minutes = (int)myTimer / 60;
        seconds = (int)myTimer % 60;
        fraction = (int)(myTimer * 100) % 100;

  
        // GetKey is true on every frame the key is held, so one numbered file is written per
        // frame. The factor 2 captures at twice the screen resolution.
        if (Input.GetKey(KeyCode.Z))
        {
            Application.CaptureScreenshot("ScreenShot" + i + ".png", 2);
            i++;
        }

	}

    void dead()
    {

    }
    void delay()
    {
        achieved = true;
    }
    void timestart()
    {
        indication = false;
        startnow = true;
    }
 
    void OnGUI()
    {
        if (min == true)
        {
            // Queues another three-second Invoke on every OnGUI call while min is true, which can
            // be several per frame; hideSecondsAdded clears min and the calls still queued, so the
            // label disappears after the first one fires.
            GUI.Label(new Rect(Screen.width * .4f, Screen.height * .3f, Screen.width * 20, Screen.height * 20), "4 Seconds Added", guiSkin.customStyles[15]);
            Invoke("hideSecondsAdded" , 3f);
        }

        // The timer background is drawn first on every call, so any panel drawn later appears over
        // it.
        GUI.DrawTexture(new Rect(Screen.width * .02f, Screen.height * .02f, Screen.width * .3f, Screen.height * .15f), time);

        if (next == true)
        {
            // The progress keys are written once: GetInt returns 0 until "done2" is set here.
            if (PlayerPrefs.GetInt("done2") == 0)
            {
                PlayerPrefs.SetInt("max_levels", 2);
                PlayerPrefs.SetInt("done2", 1);
                PlayerPrefs.Save();
            }

            // Freezes the timer text as it was when the panel opened.
            timer_hide_bool = true;

            // This key is written on every call while the panel shows, unlike the guarded keys
            // above.
            PlayerPrefs.SetInt("Level2Completed", 1);
            if (LevelClear)
            {
                PlayerPrefs.SetInt("paused", 1);
                PlayerPrefs.SetInt("LevelClear", 1);
                Screen.showCursor = true;
                Screen.lockCursor = false;
                
                LevelClear = false;
            }
            MissionComplete_bool = true;
            // Holding the clock at 1 keeps the fail check below from firing. Update subtracts one
            // frame's time, for example 1 − 0.016 = 0.984, and the next OnGUI call sets the clock
            // back to 1.
            myTimer = 1;
            cam.SetActive(true);
            player.SetActive(false);
            GUI.DrawTexture(new Rect(Screen.width * .34f, Screen.height * .1f, Screen.width * .4f, Screen.height * .8f), missioncomplete);
            // GUI.Button returns true only for the click event. The scene change runs two seconds
            // later in load, and each extra click queues another call.
            if (GUI.Button(new Rect(Screen.width * .39f, Screen.height * .50f, Screen.width * .3f, Screen.height * .11f), string.Empty, guiSkin.customStyles[11]))
            {
                Status5.died = 0;
                Invoke("load", 2f);
            }

            if (GUI.Button(new Rect(Screen.width * .39f, Screen.height * .67f, Screen.width * .3f, Screen.height * .11f), string.Empty, guiSkin.customStyles[9]))
            {
                // Loads build index 1 at once, without the delay used by the continue button.
                Application.LoadLevel(1);
            }
        }


        // Because the block keeps setting myTimer to 0, this condition stays true on every call
        // until a button leaves the scene.
        if (myTimer <= 0 && Status5.died != 8)
        {
            if (Death_Ad)
            {
                PlayerPrefs.SetInt("paused", 1);
                PlayerPrefs.SetInt("GameOver", 1);
                Screen.showCursor = true;
                Screen.lockCursor = false;
                Death_Ad = false;
            }
            myTimer = 0;
            timer_hide_bool = true;
            GameOver_bool = true;
            Screen.showCursor = true;
            Screen.lockCursor = false;
            Score.canPause = false;
            cam.SetActive(true);
            player.SetActive(false);
            GUI.DrawTexture(new Rect(Screen.width * .34f, Screen.height * .1f, Screen.width * .4f, Screen.height * .8f), levelfail);

            if (GUI.Button(new Rect(Screen.width * .4f, Screen.height * .50f, Screen.width * .3f, Screen.height * .11f), string.Empty, guiSkin.customStyles[10]))
            {
                // Set before LoadLevel, so the flag is already true while the reload runs.
                levelRestart = true;
                Application.LoadLevel(Application.loadedLevel);
            }

            if (GUI.Button(new Rect(Screen.width * .4f, Screen.height * .67f, Screen.width * .3f, Screen.height * .11f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(1);
            }
        }

        // While this popup shows, clearing next closes the complete panel from the next call on.
        // Pinning myTimer at 1 stops the clock from reaching zero.
        if (level_second == true)//for popup
        {
            next = false;
            myTimer = 1;
        GUI.DrawTexture(new Rect(Screen.width * .31f, Screen.height * .05f, Screen.width * .42f, Screen.height * .9f), objective_level2);
           GUI.DrawTexture(new Rect(Screen.width * .33f, Screen.height * .4f , Screen.width * .3f, Screen.height * .04f), objective2);

           if (GUI.Button(new Rect(Screen.width * .4f, Screen.height * .6f, Screen.width * .26f, Screen.height * .11f), string.Empty, guiSkin.customStyles[1]))
           {
               Status5.died = 0;
               Invoke("load", 2f);
           }

           if (GUI.Button(new Rect(Screen.width * .40f, Screen.height * .73f, Screen.width * .26f, Screen.height * .11f), string.Empty,guiSkin.customStyles[9]) )
           {
               Application.LoadLevel(1);
           }
       }

        // isInMyTimer turns true after the first Update, so the label is never drawn before the
        // clock has been split into its parts.
        if (isInMyTimer)
        {
            if (timer_hide_bool != true)
            {
                textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
            }
            GUI.Label(new Rect(Screen.width * .15f, Screen.height * .07f, Screen.width * 3f, Screen.height * 3f), textTime, guiSkin.customStyles[15]);
            
        }
    }

    void hideSecondsAdded()
    {
        min = false;
        CancelInvoke("hideSecondsAdded");
    }

    /// <summary>
    /// Runs two seconds after a continue button is clicked. It stores LevelSel3 and loads the scene
    /// with the next build index.
    /// </summary>
    void load()
    {
        PlayerPrefs.SetInt("LevelSel3", 3);
        Load();
        
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    void showMissionComplete()
    {
        next = true;
     }

    void Load()
    {

    }
}

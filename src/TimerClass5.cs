/*
 * Drives a 150-second level countdown and the panels that end it, with Start, Update and OnGUI
 * sharing static state. Start resets that state; Update lowers myTimer while the game is not
 * paused and splits it into display parts. Reaching exactly 18 in enemyLength sets next two
 * seconds later, and OnGUI then writes the progress keys, unlocks the cursor once and shows the
 * complete panel. That panel also has a button that opens an external link. A clock at zero while
 * Status5.died is not 10 brings up the fail panel, which offers a restart or build index 1.
 */
using UnityEngine;
public class TimerClass5 : MonoBehaviour
{
    public static bool levelRestart;
    public GameObject player;
    public static int enemyLength;
    /// <summary>
    /// Static, so its value outlives a scene reload until Start sets it to 150 again.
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
    /// <summary>
    /// Cleared after their first use on the complete or fail panel, so the paused key and cursor
    /// unlock run once per load.
    /// </summary>
    public static bool LevelClear = true;
    public static bool Death_Ad = true;

    bool alert;
    bool alert1;
    public bool level_second;
    public Texture objective_level2;
    public Texture objective2;
    public bool next;
    /// <summary>
    /// While true, OnGUI draws the "4 Seconds Added" label; hideSecondsAdded is the only place in
    /// this class that changes it.
    /// </summary>
    public static bool min;
    public int i;


    public static bool MissionComplete_bool;
    public static bool GameOver_bool;


    /// <summary>
    /// Set by either end panel to stop textTime from being rebuilt, leaving the last time on
    /// screen.
    /// </summary>
    bool timer_hide_bool;
    // Use this for initialization
    void Start()
    {

        LevelClear = true;
        Death_Ad = true;
        timer_hide_bool = false;
        levelRestart = false;
        enemyLength = 0;
        next = false;
        player.SetActive(true);
        cam.SetActive(false);

     
        minutes = 0;
        seconds = 0;
        fraction = 0;
        // 150 seconds shows as 02:30:00 before the first decrease.
        myTimer = 150f;
        MissionComplete_bool = false;
        GameOver_bool = false;

    }





    // Update is called once per frame
    void Update()
    {

        // The check is an exact match, so a count that goes from 17 straight to 19 never opens the
        // panel. While the count stays at 18, every frame queues another delayed call.
        if (enemyLength == 18)
        {
            Invoke("showMissionComplete", 2f);
        }


        // While the pause flag in Score is true, the clock holds its value.
        if (Score.isPausee == false)
            myTimer -= Time.deltaTime;

        isInMyTimer = true;
        // Example: 149.5 casts to 149, giving minutes 2 and seconds 29, and 14950 % 100 gives
        // fraction 50, so the label reads 02:29:50.
        minutes = (int)myTimer / 60;
        seconds = (int)myTimer % 60;
        fraction = (int)(myTimer * 100) % 100;


        // Holding the key writes a new numbered file every frame, captured at twice the screen
        // size.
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
            GUI.Label(new Rect(Screen.width * .3f  , Screen.height * .25f, Screen.width * 20, Screen.height * 20), "4 Seconds Added" ,guiSkin.customStyles[15]);
             // The label stays up for about three seconds after min turns true, since the first
             // hideSecondsAdded to run clears min and cancels the rest.
             Invoke("hideSecondsAdded" , 3f);
        }
        

        // Drawn before any panel so the panels cover it.
        GUI.DrawTexture(new Rect(Screen.width * .02f, Screen.height * .02f, Screen.width * .3f, Screen.height * .15f), time);

        if (next == true)
        {
            // GetInt returns 0 for a missing key, so these progress writes happen until "done3"
            // is set here.
            if (PlayerPrefs.GetInt("done3") == 0)
            {
                PlayerPrefs.SetInt("max_levels", 3);
                PlayerPrefs.SetInt("done3", 1);
                PlayerPrefs.Save();
            }


            timer_hide_bool = true;
            // Keeps the clock above zero while this panel is up, so the fail block below does not
            // open over it.
            myTimer = 1;
            // This write is not guarded, so it repeats on every call while the panel shows.
            PlayerPrefs.SetInt(" Level3Completed", 1);
            if (LevelClear)
            {
                PlayerPrefs.SetInt("paused", 1);
                PlayerPrefs.SetInt("LevelClear", 1);
                Screen.showCursor = true;
                Screen.lockCursor = false;
                
                LevelClear = false;
            }

             // A tall button at the right edge opens an external page in the browser. It is drawn
             // before the panel texture and changes no state here.
             if (GUI.Button(new Rect(Screen.width * .74f, Screen.height * .16f, Screen.width * .25f, Screen.height * .70f), string.Empty,guiSkin.customStyles[61]))
           {
               Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
 
           }
            MissionComplete_bool = true;
     
            cam.SetActive(true);
            player.SetActive(false);
            GUI.DrawTexture(new Rect(Screen.width * .34f, Screen.height * .1f, Screen.width * .4f, Screen.height * .8f), missioncomplete);
            if (GUI.Button(new Rect(Screen.width * .39f, Screen.height * .50f, Screen.width * .3f, Screen.height * .11f), string.Empty, guiSkin.customStyles[11]))
            {
                Status5.died = 0;
                // Status5.died is reset before the delayed load. Clicking more than once queues
                // more load calls.
                Invoke("load", 2f);
            }

            if (GUI.Button(new Rect(Screen.width * .39f, Screen.height * .67f, Screen.width * .3f, Screen.height * .11f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(1);
            }
        }


        // The block sets myTimer back to 0 each call, so it keeps drawing until a button changes
        // scene.
        if (myTimer <= 0 && Status5.died != 10)
        {
            if (Death_Ad)
            {
                PlayerPrefs.SetInt("paused", 1);
                PlayerPrefs.SetInt("GameOver", 1);
                Screen.showCursor = true;
                Screen.lockCursor = false;
                Death_Ad = false;
            }

            timer_hide_bool = true;
            myTimer = 0;
            GameOver_bool = true;
            Screen.showCursor = true;
            Screen.lockCursor = false;
            Score.canPause = false;
            cam.SetActive(true);
            player.SetActive(false);
            GUI.DrawTexture(new Rect(Screen.width * .34f, Screen.height * .1f, Screen.width * .4f, Screen.height * .8f), levelfail);

            if (GUI.Button(new Rect(Screen.width * .4f, Screen.height * .50f, Screen.width * .3f, Screen.height * .11f), string.Empty, guiSkin.customStyles[10]))
            {
                // The flag is raised before the reload, and Start in the reloaded scene clears it.
                levelRestart = true;
                Application.LoadLevel(Application.loadedLevel);
            }

            if (GUI.Button(new Rect(Screen.width * .4f, Screen.height * .67f, Screen.width * .3f, Screen.height * .11f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(1);
            }
        }

        // pop up window at the start of the level
        if (level_second == true)
        {
            // Each call during the popup clears next and sets the clock to 1, so neither end panel
            // can open while it shows.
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

        // True from the first Update on, which ensures the minute, second and fraction fields have
        // been computed before the label is drawn.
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
    /// Delayed target of the continue buttons: writes LevelSel4, then loads the next scene by build
    /// index.
    /// </summary>
    void load()
    {
        PlayerPrefs.SetInt("LevelSel4", 4);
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

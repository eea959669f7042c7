/*
 * Times a 180-second level and shows its result. Start resets the static flags, the clock and the
 * player and camera state. Update lowers the clock while the game is not paused and converts it
 * for display. When enemyLength equals 24, next turns true two seconds later, and OnGUI records
 * progress in PlayerPrefs and opens the complete panel. When the clock hits zero and Status5.died
 * is not 12, OnGUI opens the fail panel. Both panels swap the player for the camera object and
 * offer buttons that load another scene.
 */
using UnityEngine;
public class TimerClass6 : MonoBehaviour
{
    public static bool levelRestart;
    public GameObject player;
    /// <summary>
    /// Reset to 0 by Start; only the exact value 24 opens the complete panel.
    /// </summary>
    public static int enemyLength;
    /// <summary>
    /// Shared static clock in seconds. It keeps its value across scene loads until Start sets it
    /// again.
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
    /// Each guards a single round of cursor unlocking and PlayerPrefs writes on its panel; Start
    /// sets both back to true.
    /// </summary>
    public static bool LevelClear = true;
    public static bool Death_Ad = true;

    bool alert;
    bool alert1;
    public bool level_second;
    public Texture objective_level2;
    public Texture objective2;
    public bool next;
    public static bool min;
    public int i;


    public static bool MissionComplete_bool;
    public static bool GameOver_bool;


    /// <summary>
    /// When set, OnGUI keeps drawing the old textTime instead of formatting a new one.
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
        // 180 seconds formats as 03:00:00.
        myTimer = 180f;
        MissionComplete_bool = false;
        GameOver_bool = false;

    }





    // Update is called once per frame
    void Update()
    {
        // While the count sits at 24, a delayed call is queued on each frame; the panel appears
        // when the earliest one runs.
        if (enemyLength == 24)
        {
            Invoke("showMissionComplete", 2f);
        }


        // The decrease is skipped entirely while paused, so the time spent paused is not lost.
        if (Score.isPausee == false)
            myTimer -= Time.deltaTime;

        isInMyTimer = true;
        // For 61.05, the integer 61 gives minutes 1 and seconds 1. The float product 6104.99…
        // truncates to 6104, giving fraction 4, so the label reads 01:01:04.
        minutes = (int)myTimer / 60;
        seconds = (int)myTimer % 60;
        fraction = (int)(myTimer * 100) % 100;


        // One screenshot per held frame, each at double resolution under the next number.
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
             // OnGUI may run several times a frame, and each call here adds a delayed hide while
             // min is true.
             Invoke("hideSecondsAdded" , 3f);
        }
        

        GUI.DrawTexture(new Rect(Screen.width * .02f, Screen.height * .02f, Screen.width * .3f, Screen.height * .15f), time);

        if (next == true)
        {
            // A missing key reads as 0, so these writes run until "done4" is set here.
            if (PlayerPrefs.GetInt("done4") == 0)
            {
                PlayerPrefs.SetInt("max_levels", 4);
                PlayerPrefs.SetInt("done4", 1);
                PlayerPrefs.Save();
            }

            // Stops the timer text from updating once the level is complete.
            timer_hide_bool = true;

            // Repeated on every call while the panel is open.
            PlayerPrefs.SetInt("Level4Completed", 1);
            if (LevelClear)
            {
                PlayerPrefs.SetInt("paused", 1);
                PlayerPrefs.SetInt("LevelClear", 1);
                Screen.showCursor = true;
                Screen.lockCursor = false;
                
                LevelClear = false;
            }
            MissionComplete_bool = true;
            // Pinned at 1 so the fail check below cannot fire while the complete panel shows.
            myTimer = 1;
            cam.SetActive(true);
            player.SetActive(false);
            GUI.DrawTexture(new Rect(Screen.width * .34f, Screen.height * .1f, Screen.width * .4f, Screen.height * .8f), missioncomplete);
            if (GUI.Button(new Rect(Screen.width * .39f, Screen.height * .50f, Screen.width * .3f, Screen.height * .11f), string.Empty, guiSkin.customStyles[11]))
            {
                Status5.died = 0;
                // The next scene loads two seconds after the click.
                Invoke("load", 2f);
            }

            if (GUI.Button(new Rect(Screen.width * .39f, Screen.height * .67f, Screen.width * .3f, Screen.height * .11f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(1);
            }
        }


        // Holding myTimer at 0 keeps this true until the player picks a button.
        if (myTimer <= 0 && Status5.died != 12)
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
                // Raised just before the reload; the new scene's Start lowers it.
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
            // The objective popup keeps next off and the clock at 1, so neither end panel can
            // appear while it is open.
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

        // Only after Update has run once does the label have a formatted time.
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
        // Cancelling removes the other hide calls that OnGUI queued, so the label goes away once.
        min = false;
        CancelInvoke("hideSecondsAdded");
    }

    void load()
    {
        // Stores LevelSel5 before loading the scene whose build index follows the current one.
        PlayerPrefs.SetInt("LevelSel5", 5);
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

/*
 * Runs the in-level HUD and pause menu with Unity's immediate-mode GUI, and keeps the score, kill
 * count and pause flags in static fields that other classes can read and write. Start resets those
 * statics on each scene load, and either zeroes the score in scene 2 or resumes it from the
 * "Sscore" PlayerPrefs key. OnGUI draws the score and kill panels while unpaused, and writes the
 * score back to "Sscore" whenever any TimerClass timer is at or below zero, unlocking level-select
 * keys past set scores. While isPausee is set it draws the pause menu, where restarting sets the
 * current scene's TimerClass levelRestart flag before reloading.
 */
using UnityEngine;

public class Score : MonoBehaviour
{
    /// <summary>
    /// Static, so other scripts can change it directly; Start sets it again on every scene load.
    /// </summary>
    public static int score;
    /// <summary>
    /// Mirrored in PlayerPrefs "paused" as 1 while paused and 0 otherwise.
    /// </summary>
    public static bool isPausee;
    /// <summary>
    /// Start sets this to true, and nothing in this class clears it.
    /// </summary>
    public static bool canPause;

    /// <summary>
    /// Panel drawn behind the pause-menu buttons.
    /// </summary>
    public Texture pas;


    public Texture scoree;
    public Texture kill;

    private int bestScore;

    public static int kills;
    public static int previousscore;
    /// <summary>
    /// customStyles must hold at least 32 entries, because the pause button uses index 31.
    /// </summary>
    public GUISkin guiSkin;






    // Use this for initialization
    void Start()
    {

        isPausee = false;
        canPause = true;

        // Resetting the key here means a scene reloaded from the pause menu starts unpaused.
        PlayerPrefs.SetInt("paused", 0);


        previousscore = 0;

        // Scene 2 starts a fresh run at 0. Any other scene carries on from "Sscore", which GetInt
        // returns as 0 if the key was never written.
        if (Application.loadedLevel == 2)
        {
            score = 0;
        }
        else
        {
            score = PlayerPrefs.GetInt("Sscore");
        }




        kills = 0;

        // Only the flags for scenes 9 to 11 are cleared here.
        if (Application.loadedLevel == 9)
        {
            TimerClass7.levelRestart = false;

        }
        if (Application.loadedLevel == 10)
        {
            TimerClass8.levelRestart = false;
        }
        if (Application.loadedLevel == 11)
        {
            TimerClass9.levelRestart = false;
        }

    }

    // Update is called once per frame

    void Update()

    {

        if (!TimerClass1.levelRestart && !TimerClass2.levelRestart && !TimerClass3.levelRestart && !TimerClass4.levelRestart && !TimerClass5.levelRestart && !TimerClass6.levelRestart && !TimerClass7.levelRestart && !TimerClass8.levelRestart && TimerClass9.levelRestart)
        {

        }



    }


    void OnGUI()
    {
        // The HUD and the pause button are drawn only while not paused.
        if (!isPausee)
        {
            if (canPause)
            {
                // Escape opens the pause menu as well as the button, but only while canPause is
                // true.
                if (GUI.Button(new Rect(Screen.width * 0.92f, Screen.height * 0.03f, Screen.width * 0.08f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles[31]) || Input.GetKeyDown(KeyCode.Escape))
                {
                    isPausee = true;
                    Screen.showCursor = true;
                    Screen.lockCursor = false;
                    // Resume clears only "paused", so "Pause" stays at 1.
                    PlayerPrefs.SetInt("paused", 1);
                    PlayerPrefs.SetInt("Pause", 1);


                }
            }




            // Rects are fractions of the screen, so the layout scales. On a 1920x1080 screen this
            // panel is 576x162 at (38.4, 194.4).
            GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.18f, Screen.width * 0.3f, Screen.height * 0.15f), scoree);

            GUI.DrawTexture(new Rect(Screen.width * 0.81f, Screen.height * 0.15f, Screen.width * 0.18f, Screen.height * 0.08f), kill);


            // The x value is the midpoint of 0.09 and 0.23, which is 0.16 of the width, or 307.2
            // px at 1920 wide.
            GUI.Label(new Rect(((Screen.width * 0.09f) + (Screen.width * 0.23f)) * 0.5f, Screen.height * 0.228f, Screen.width * 0.1f, Screen.height * 0.1f), " " + score, guiSkin.customStyles[15]);
            GUI.Label(new Rect(Screen.width * 0.92f, Screen.height * 0.16f, Screen.width * 0.1f, Screen.height * 0.1f), " " + kills, guiSkin.customStyles[15]);

        }
        // This is checked on every OnGUI call, so the save repeats for as long as any of the ten
        // timers stays at or below zero.
        if (TimerClass.myTimer <= 0 || TimerClass1.myTimer <= 0 || TimerClass2.myTimer <= 0 || TimerClass3.myTimer <= 0 || TimerClass4.myTimer <= 0 || TimerClass5.myTimer <= 0 || TimerClass6.myTimer <= 0 || TimerClass7.myTimer <= 0 || TimerClass8.myTimer <= 0 || TimerClass9.myTimer <= 0)
        {
            PlayerPrefs.SetInt("Sscore", score);
            PlayerPrefs.Save();

            // Each key is only ever set, so an unlock outlasts a lower score later. A score of 400
            // sets LevelSel10 only, while 520 or more sets both keys.
            if (PlayerPrefs.GetInt("Sscore") >= 310)
            {
                PlayerPrefs.SetInt("LevelSel10", 10);
                PlayerPrefs.Save();
            }

            if (PlayerPrefs.GetInt("Sscore") >= 520)
            {
                PlayerPrefs.SetInt("LevelSel11", 11);
                PlayerPrefs.Save();
            }

        }

        // This runs after the HUD block, so the menu appears in the same frame the pause button is
        // pressed.
        if (isPausee)
        {
            // The cursor is forced visible and unlocked on every frame while paused.
            Screen.showCursor = true;
            Screen.lockCursor = false;


            GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.height * 0.13f, Screen.width * 0.4f, Screen.height * 0.8f), pas);



            // Scene n from 3 to 11 maps to TimerClass(n-2). The scene reloads at once, and the
            // Invoke of restartLater is queued on this component.
            if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.51f, Screen.width * 0.3f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[10]) || Input.GetKeyDown(KeyCode.R))
            {

                Invoke("restartLater", 2f);


                if (Application.loadedLevel == 3)
                {
                    TimerClass1.levelRestart = true;
                }

                if (Application.loadedLevel == 4)
                {
                    TimerClass2.levelRestart = true;
                }

                if (Application.loadedLevel == 5)
                {
                    TimerClass3.levelRestart = true;
                }
                if (Application.loadedLevel == 6)
                {
                    TimerClass4.levelRestart = true;
                }
                if (Application.loadedLevel == 7)
                {
                    TimerClass5.levelRestart = true;
                }
                if (Application.loadedLevel == 8)
                {
                    TimerClass6.levelRestart = true;
                }
                if (Application.loadedLevel == 9)
                {
                    TimerClass7.levelRestart = true;
                }
                if (Application.loadedLevel == 10)
                {
                    TimerClass8.levelRestart = true;
                }
                if (Application.loadedLevel == 11)
                {
                    TimerClass9.levelRestart = true;
                }



                Application.LoadLevel(Application.loadedLevel);


            }




            // Resume hides the cursor but leaves it unlocked.
            if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.37f, Screen.width * 0.3f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[30]) || Input.GetKeyDown(KeyCode.R))
            {

                PlayerPrefs.SetInt("paused", 0);

                isPausee = false;

                Screen.showCursor = false;





            }


            // Button or M key returns to scene 1.
            if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.66f, Screen.width * 0.3f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]) || Input.GetKeyDown(KeyCode.M))
            {

                Application.LoadLevel(1);
            }


        }







    }

    /// <summary>
    /// Applies the same scene-to-timer mapping as the restart button, reloads the scene, then
    /// queues itself again for 2 seconds later.
    /// </summary>
    void restartLater()
    {
        if (Application.loadedLevel == 3)
        {
            TimerClass1.levelRestart = true;
        }

        if (Application.loadedLevel == 4)
        {
            TimerClass2.levelRestart = true;
        }

        if (Application.loadedLevel == 5)
        {
            TimerClass3.levelRestart = true;
        }
        if (Application.loadedLevel == 6)
        {
            TimerClass4.levelRestart = true;
        }
        if (Application.loadedLevel == 7)
        {
            TimerClass5.levelRestart = true;
        }
        if (Application.loadedLevel == 8)
        {
            TimerClass6.levelRestart = true;
        }

        if (Application.loadedLevel == 9)
        {
            TimerClass7.levelRestart = true;
        }
        if (Application.loadedLevel == 10)
        {
            TimerClass8.levelRestart = true;
        }
        if (Application.loadedLevel == 11)
        {
            TimerClass9.levelRestart = true;
        }


        Application.LoadLevel(Application.loadedLevel);


        Invoke("restartLater", 2f);
        Application.LoadLevel(Application.loadedLevel);
    }











}

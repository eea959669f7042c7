/*
 * Draws the game's front-end menus with Unity's immediate-mode GUI and starts a level scene once
 * the player has picked a weapon and a level. Screen state is held in boolean fields. OnGUI tests
 * first (main menu), gun (weapon choice), start to start9 and then level in that order on every
 * pass, so a flag set by a button can show its screen in the same pass. Unlocks, the chosen
 * weapon, the music and sound settings and the Sscore value are kept in PlayerPrefs. Play buttons
 * schedule a loadScene handler by name through Invoke with a two-second delay. A static quit flag,
 * raised by Escape, replaces every screen with a quit dialog.
 */
using UnityEngine;

/// <summary>
/// Every rectangle is built from fractions of Screen.width and Screen.height, so layouts scale with
/// resolution. On a 1280x720 screen the main-menu weapon button at (0.025, 0.2, 0.33, 0.2) becomes
/// x 32, y 144, 422.4 wide and 144 high.
/// </summary>
public class Menucomplete : MonoBehaviour
{
    /// <summary>
    /// Private and never assigned in this class, so it stays at its default 0 and the i == 0 check
    /// on the level screen always passes.
    /// </summary>
    int i;
    public Texture sound;
    public Texture music1;
    public Texture TextureButton1;
    public bool sound_disable = true;
    public bool music_disable = true;
    public GUISkin guiSkin;
    public Texture p;
    /// <summary>
    /// The music toggle does not switch this field. Start and OnGUI use the audio property, which
    /// is the AudioSource on this object.
    /// </summary>
    public AudioSource music;
    public GUIStyle play;
    public Texture TextureButton;
    /// <summary>
    /// True while the main menu is showing. Every other screen clears it on each pass it draws, and
    /// the back buttons set it again.
    /// </summary>
    public bool first = true;
    public bool issetting;
    public bool level;
    public Texture soundDialogue;
    public Texture BG;
    public Texture BG1;
    public Texture BG2;
    public Texture BG3;
    public Texture Dollar;
    /// <summary>
    /// Static, so the quit dialog state is shared by every instance of this component and is not
    /// reset when a scene loads. Escape sets it and the dialog's cancel button clears it.
    /// </summary>
    public static bool isQuit1 = false;
    public Texture Quit;
    public Texture helpimage;
    public bool help;
    public bool start;
    public bool gun;
    public bool start1, start2, start3, start4, start5, start6, start7, start8, start9;
    /// <summary>
    /// objective is the shared panel behind every objective screen, and objective1 to objective10
    /// are drawn over it, one for each start flag in order.
    /// </summary>
    public Texture objective, objective1, objective2, objective3, objective4, objective5, objective6, objective7, objective8, objective9, objective10;

    void Awake()
    {
        TextureButton = sound;
        TextureButton1 = music1;
    }



    /// <summary>
    /// Normalizes the MusicOn and SoundOn keys to "True" or "False" and saves them. Any stored
    /// value other than "False", including a missing key, leads to the else branch, so a first run
    /// stores "True" and enables the AudioSource.
    /// </summary>
    void Start() // Use this for initialization
    {


        first = true;
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {

            audio.enabled = false;
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {

            PlayerPrefs.SetString("MusicOn", "True");

            audio.enabled = true;
            PlayerPrefs.Save();

        }



        // SoundOn changes no component in this method. It is only normalized and saved.
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {


            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {




            PlayerPrefs.SetString("SoundOn", "True");

            PlayerPrefs.Save();

        }







    }

    /// <summary>
    /// Unity can call OnGUI several times per frame, once per GUI event, and each call rebuilds the
    /// whole menu from the state flags. GUI.Button returns true only on the event in which the
    /// click completes, so the code under each button runs once per click.
    /// </summary>
    void OnGUI()
    {


        // While the quit flag is set, the dialog is drawn and the menu block below is skipped, so
        // no menu button can be pressed.
        if (isQuit1)
        {
            // On 1280x720 this panel covers x 384 to 896 and y 72 to 576.
            GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.height * 0.1f, Screen.width * 0.4f, Screen.height * 0.7f), Quit);
            // GetInt returns 0 for a missing key, so this button shows until it has been pressed
            // once. Storing 1 and saving hides it on later passes and on later runs.
            if (PlayerPrefs.GetInt("done") != 1)
            {
                if (GUI.Button(new Rect(Screen.width * 0.37f, Screen.height * 0.25f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[60]))
                {
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.wildgame");
                    PlayerPrefs.SetInt("done", 1);
                    PlayerPrefs.Save();
                }
            }
            // Application.Quit ends the player on standalone and mobile builds and is ignored in
            // the editor.
            if (GUI.Button(new Rect(Screen.width * 0.37f, Screen.height * 0.4f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[13]))
            {


                Application.Quit();
            }
            // Clearing the static flag lets the menu block below run in this same pass, although
            // the BG2 backdrop is not drawn until the next pass.
            if (GUI.Button(new Rect(Screen.width * 0.37f, Screen.height * 0.57f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[12]))
            {


                isQuit1 = false;
            }
            // Assigning to GUI.skin.button changes the button style of the skin in use, which
            // affects any later button drawn with the default style.
            GUI.skin.button = play;
            GUILayout.Button(p);
        }
        else
        {

            // BG2 is the full-screen backdrop for every menu screen. It is drawn first so that
            // later textures and buttons appear on top of it.
            GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), BG2);
        }
        // Escape is checked after the dialog branch, so a press shows the dialog on the next pass,
        // but the !isQuit1 test below already hides the menu in this one.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            isQuit1 = true;
        }

        if (!isQuit1)
        {
            if (first)
            {


                GUI.DrawTexture(new Rect(Screen.width * 0.6f, Screen.height * 0, Screen.width * 0.4f, Screen.height * 0.2f), BG);
                // Opens weapon choice. gun is set here, and the gun block below runs in this same
                // pass and clears first.
                if (GUI.Button(new Rect(Screen.width * 0.025f, Screen.height * 0.2f, Screen.width * 0.33f, Screen.height * 0.2f), "", guiSkin.customStyles[1]))
                {


                    gun = true;




                    // Load is set without its own Save. It reaches disk with the next
                    // PlayerPrefs.Save, such as the one made when a weapon is chosen.
                    PlayerPrefs.SetInt("Load", 1);
                }
                if (GUI.Button(new Rect(Screen.width * 0.032f, Screen.height * 0.44f, Screen.width * 0.33f, Screen.height * 0.2f), "", guiSkin.customStyles[3]))
                {
                    // The share URL is not opened when running in the web player.
                    if (Application.platform != RuntimePlatform.WindowsWebPlayer)
                    {
                        Application.OpenURL("http://www.facebook.com/sharer.php?u='https://play.google.com/store/apps/details?id=com.example.wildgame");
                    }




                }
                if (GUI.Button(new Rect(Screen.width * 0.039f, Screen.height * 0.665f, Screen.width * 0.33f, Screen.height * 0.2f), "", guiSkin.customStyles[18]))
                {


                    Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
                }
                if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.04f, Screen.width * 0.08f, Screen.height * 0.115f), "", guiSkin.customStyles[2]))
                {


                    help = true;

                }
                // The music pref is reread on every pass, so the toggle shows style 6 while music
                // is on and style 7 while it is off. A click flips both the pref and the
                // AudioSource together.
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    if (GUI.Button(new Rect(Screen.width * 0.61f, Screen.height * 0.04f, Screen.width * 0.08f, Screen.height * 0.115f), "", guiSkin.customStyles[6]))
                    {


                        music_disable = false;
                        sound_disable = true;

                        PlayerPrefs.SetString("MusicOn", "False");


                        audio.enabled = false;

                    }
                }
                else
                {
                    if (GUI.Button(new Rect(Screen.width * 0.61f, Screen.height * 0.04f, Screen.width * 0.08f, Screen.height * 0.115f), "", guiSkin.customStyles[7]))
                    {



                        audio.enabled = true;
                        PlayerPrefs.SetString("MusicOn", "True");
                        music_disable = true;
                        sound_disable = true;



                    }
                }
                // The help image is drawn after the menu buttons so it covers them. Input.anyKey
                // is true while any key or mouse button is held, and that clears help.
                if (help)
                {
                    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), helpimage);
                    if (Input.anyKey)
                    {
                        help = false;
                    }
                }


            }

            // Weapon screen. Unlock keys are reread on every pass. A slot whose key does not hold
            // its expected value (10 or 11) gets a locked button whose click is ignored; otherwise
            // the same slot gets a working button.
            if (gun)
            {
                first = false;
                GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.height * 0.04f, Screen.width * 0.4f, Screen.height * 0.17f), BG3);
                GUI.DrawTexture(new Rect(Screen.width * 0.75f, Screen.height * 0.07f, Screen.width * 0.2f, Screen.height * 0.1f), Dollar);
                // Score.score is concatenated into the label text on every pass, so the shown
                // value follows it with no caching here.
                GUI.Label(new Rect(Screen.width * 0.63f + Screen.width * 0.23f, Screen.height * 0.09f, Screen.width * 0.1f, Screen.height * 0.1f), " " + Score.score, guiSkin.customStyles[15]);
                int LevelSel10 = PlayerPrefs.GetInt("LevelSel10");
                int LevelSel11 = PlayerPrefs.GetInt("LevelSel11");
                if (LevelSel10 != 10)
                {
                    GUI.Button(new Rect(Screen.width * 0.355f, Screen.height * 0.3f, Screen.width * 0.32f, Screen.height * 0.35f), "", guiSkin.customStyles[39]);
                }
                if (LevelSel11 != 11)
                {
                    GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.3f, Screen.width * 0.32f, Screen.height * 0.35f), "", guiSkin.customStyles[40]);
                }
                // The first weapon is always available. It stores GunSelect 0 and switches to the
                // level screen, and because level is tested later in this pass, that screen shows
                // at once.
                if (GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.3f, Screen.width * 0.32f, Screen.height * 0.35f), "", guiSkin.customStyles[36]))
                {
                    print("phla");
                    level = true;
                    gun = false;
                    PlayerPrefs.SetInt("GunSelect", 0);
                    PlayerPrefs.Save();
                }
                if (LevelSel10 == 10)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.3f, Screen.width * 0.32f, Screen.height * 0.35f), "", guiSkin.customStyles[37]))
                    {
                        PlayerPrefs.SetInt("GunSelect", 1);
                        PlayerPrefs.Save();
                        level = true;
                        gun = false;

                        // The weapon is chosen whether or not the charge applies. With Sscore 450
                        // the stored value becomes 150; with 305 it stays 305. The threshold of
                        // 310 against a charge of 300 keeps the result at 10 or more.
                        if (PlayerPrefs.GetInt("Sscore") >= 310)
                        {
                            PlayerPrefs.SetInt("Sscore", PlayerPrefs.GetInt("Sscore") - 300);
                            PlayerPrefs.Save();
                        }
                    }
                }
                if (LevelSel11 == 11)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.3f, Screen.width * 0.32f, Screen.height * 0.35f), "", guiSkin.customStyles[38]))
                    {
                        PlayerPrefs.SetInt("GunSelect", 2);
                        PlayerPrefs.Save();
                        level = true;
                        gun = false;
                        // Same rule for the third weapon with a 510 threshold and a 500 charge:
                        // 600 becomes 100, and 509 is left unchanged.
                        if (PlayerPrefs.GetInt("Sscore") >= 510)
                        {
                            PlayerPrefs.SetInt("Sscore", PlayerPrefs.GetInt("Sscore") - 500);
                            PlayerPrefs.Save();
                        }
                    }
                }
                // Back returns to the main menu. first is set true so the main-menu block draws on
                // the next pass.
                if (GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.12f), "", guiSkin.customStyles[20]))
                {
                    gun = false;
                    first = true;
                }
            }


            // The ten objective screens start to start9 share one layout. Each shows a different
            // objective texture and its play button invokes the loader in the same order: start
            // invokes loadScene2, start1 loadScene4, up to start9 loadScene12. Nothing in this class
            // sets any of these flags to true.
            if (start)
            {
                first = false;
                GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
                GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective1);
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[8]))
                {
                    Invoke("loadScene2", 2f);
                }
                // The second button of each objective screen clears level and its own flag, then
                // returns to the main menu.
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[9]))
                {
                    
                    level = false;

                    first = true;

                    start = false;
                }
            }
            if (start1)
            {
                first = false;
                GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
                GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective2);
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[8]))
                {
                    Invoke("loadScene4", 2f);
                }
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[9]))
                {
                   
                    level = false;

                    first = true;

                    start1 = false;
                }
            }
            if (start2)
            {
                first = false;
                GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
                GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective3);
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[8]))
                {
                    Invoke("loadScene5", 2f);
                }
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[9]))
                {
                  
                    level = false;

                    first = true;

                    start2 = false;
                }
            }
            if (start3)
            {
                first = false;
                GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
                GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective4);
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[8]))
                {
                    Invoke("loadScene6", 2f);
                }
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[9]))
                {
                   
                    level = false;

                    first = true;

                    start3 = false;
                }
            }
            if (start4)
            {
                first = false;
                GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
                GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective5);
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[8]))
                {
                    Invoke("loadScene7", 2f);
                }
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[9]))
                {
                    
                    level = false;

                    first = true;

                    start4 = false;
                }
            }
            if (start5)
            {
                first = false;
                GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
                GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective6);
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[8]))
                {
                    Invoke("loadScene8", 2f);
                }
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[9]))
                {
                   
                    level = false;

                    first = true;

                    start5 = false;
                }
            }
            if (start6)
            {
                first = false;
                GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
                GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective7);
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[8]))
                {
                    Invoke("loadScene9", 2f);
                }
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[9]))
                {
                   
                    level = false;

                    first = true;

                    start6 = false;
                }
            }
            if (start7)
            {
                first = false;
                GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
                GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective8);
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[8]))
                {
                    Invoke("loadScene10", 2f);
                }
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[9]))
                {
                   
                    level = false;

                    first = true;

                    start7 = false;
                }
            }
            if (start8)
            {
                first = false;
                GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
                GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective9);
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[8]))
                {
                    Invoke("loadScene11", 2f);
                }
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[9]))
                {
              
                    level = false;

                    first = true;

                    start8 = false;
                }
            }
            if (start9)
            {
                first = false;
                GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective);
                GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective10);
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[8]))
                {
                    Invoke("loadScene12", 2f);
                }
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles[9]))
                {
                   
                    level = false;

                    first = true;

                    start9 = false;
                }
            }



            // Level screen, reached from the weapon screen. Keys LevelSel2 to LevelSel6 unlock
            // levels 2 to 6 when each holds its own number, and level 1 is always open.
            if (level)
            {
                first = false;
                

                GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.height * 0.04f, Screen.width * 0.4f, Screen.height * 0.17f), BG1);
                int LevelSel2 = PlayerPrefs.GetInt("LevelSel2");
                int LevelSel3 = PlayerPrefs.GetInt("LevelSel3");
                int LevelSel4 = PlayerPrefs.GetInt("LevelSel4");
                int LevelSel5 = PlayerPrefs.GetInt("LevelSel5");
                int LevelSel6 = PlayerPrefs.GetInt("LevelSel6");
                // Each locked placeholder shares its rectangle with the unlocked button for the
                // same level, and the two tests are opposites, so exactly one of them is drawn per
                // slot.
                if (LevelSel2 != 2)
                {
                    GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.2f, Screen.width * 0.32f, Screen.height * 0.3f), "", guiSkin.customStyles[17]);
                }
                if (LevelSel3 != 3)
                {
                    GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.2f, Screen.width * 0.32f, Screen.height * 0.3f), "", guiSkin.customStyles[41]);
                }
                if (LevelSel4 != 4)
                {
                    GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.3f), "", guiSkin.customStyles[42]);
                }
                if (LevelSel5 != 5)
                {
                    GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.3f), "", guiSkin.customStyles[43]);
                }
                if (LevelSel6 != 6)
                {
                    GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.3f), "", guiSkin.customStyles[44]);
                }
                if (i == 0)
                {
                    // Level 1 loads build index 2, and level n for n from 2 to 6 loads index n +
                    // 2; for example, level 4 schedules loadScene6.
                    if (GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.2f, Screen.width * 0.32f, Screen.height * 0.3f), "", guiSkin.customStyles[19]))
                    {
                        print("play level 1");
                        // Invoke waits two seconds of scaled time before calling the handler, and
                        // the menu keeps drawing and accepting clicks during that wait.
                        Invoke("loadScene2", 2f);
                    }
                    if (LevelSel2 == 2)
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.2f, Screen.width * 0.32f, Screen.height * 0.3f), "", guiSkin.customStyles[21]))
                        {
                            print("play level 2");
                            Invoke("loadScene4", 2f);
                        }
                    }
                    if (LevelSel3 == 3)
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.2f, Screen.width * 0.32f, Screen.height * 0.3f), "", guiSkin.customStyles[22]))
                        {
                            Invoke("loadScene5", 2f);
                        }
                    }
                    if (LevelSel4 == 4)
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.3f), "", guiSkin.customStyles[23]))
                        {
                            Invoke("loadScene6", 2f);
                        }
                    }
                    if (LevelSel5 == 5)
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.3f), "", guiSkin.customStyles[24]))
                        {
                            Invoke("loadScene7", 2f);
                        }
                    }
                    if (LevelSel6 == 6)
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.3f), "", guiSkin.customStyles[25]))
                        {
                            Invoke("loadScene8", 2f);
                        }
                    }
                    // Back sets gun, but the gun block has already run in this pass, so the weapon
                    // screen appears on the next pass.
                    if (GUI.Button(new Rect(Screen.width * 0.04f, Screen.height * 0.85f, Screen.width * 0.2f, Screen.height * 0.12f), "", guiSkin.customStyles[20]))
                    {
                        level = false;
                        gun = true;
                    }
                }
            }



        }

    }

    /// <summary>
    /// Handlers reached by Invoke by name; renaming any of them silently breaks the matching Invoke
    /// string. Each one calls Load first and then loads the scene with the build index in its name,
    /// so index 3 is never used from this menu.
    /// </summary>
    void loadScene2()
    {

        Load();
        // LoadLevel takes an index from the build settings, so the scene order there decides which
        // scene each handler opens.
        Application.LoadLevel(2);
    }
    void loadScene4()
    {

        Load();
        Application.LoadLevel(4);
    }
    void loadScene5()
    {

        Load();
        Application.LoadLevel(5);
    }
    void loadScene6()
    {

        Load();
        Application.LoadLevel(6);
    }
    void loadScene7()
    {

        Load();
        Application.LoadLevel(7);
    }
    void loadScene8()
    {

        Load();
        Application.LoadLevel(8);
    }
    void loadScene9()
    {

        Load();
        Application.LoadLevel(9);
    }
    void loadScene10()
    {

        Load();
        Application.LoadLevel(10);
    }
    void loadScene11()
    {

        Load();
        Application.LoadLevel(11);
    }
    void loadScene12()
    {

        Load();
        Application.LoadLevel(12);
    }
    void Load()
    {
    }

}

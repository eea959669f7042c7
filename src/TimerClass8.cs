/*
 * Runs a timed level of 260 seconds and its end screens, with the clock split into minutes,
 * seconds and hundredths by Update and drawn by OnGUI. After enemyLength reaches 40,
 * showMissionComplete sets next; OnGUI then saves progress, swaps player for cam and offers an
 * external page, continue or scene 1. When time runs out it shows a fail panel with restart or
 * scene 1. A separate level_second panel offers continue or scene 1.
 */
using UnityEngine;

public class TimerClass8 : MonoBehaviour
{
	public static bool levelRestart;
	public static bool LevelClear = true;
	public GameObject player ;
	public static int enemyLength;
	public static float myTimer ;
	public Texture timerframe;
	public  bool isGameOver;
	public  string textTime ;
    private int minutes;
    private int seconds;
    private int fraction;
    private bool isInMyTimer;
    public bool indication;
    public bool startnow;
    public static int died;
	public static bool achieved;
	public   Texture time;
	public GUISkin guiSkin;
	public Texture missioncomplete ;
	public Texture missioncomplete1 ;
	public Texture levelfail ;
	public Texture levelfail1 ;
	public static bool Death_Ad = true;
	public GameObject cam;

	public bool level_second ;
	public Texture objective_level2 ;
	public Texture objective2;
	public  bool next;
	public static bool min;
	public int i;
	public static bool MissionComplete_bool,GameOver_bool;
	bool timer_hide_bool;

	
    void Start()
    {
		// Statics outlive a scene load, so resetting them here keeps a restart from seeing the
		// last attempt's flags.
		LevelClear = true;
		Death_Ad = true;
		timer_hide_bool=false;
		levelRestart =false;
		enemyLength = 0;
		next=false;
		player.SetActive(true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
        fraction = 0;
		// Starting time in seconds, shown as 04:20:00.
		myTimer=260;
		MissionComplete_bool=false;
		GameOver_bool=false;
    }
	
	
	void Update ()
	{
		// Repeats every frame while the count stays at 40, and each pass queues another call to
		// showMissionComplete.
		if(enemyLength==40)
		{
			
			Invoke("showMissionComplete",2);
		}
		
		// No lower bound here; the time-out branch in OnGUI sets a negative clock back to 0.
		if(!Score.isPausee)
		{
			myTimer -= Time.deltaTime;
		}
		
		isInMyTimer = true;
		// Casting first: myTimer = 61.5 yields 1 minute, 1 second and 50 hundredths, or 01:01:50.
		minutes = (int)myTimer / 60;
		seconds = (int)myTimer % 60;
		fraction = (int)(myTimer * 100) % 100;
		
		if(Input.GetKey(KeyCode.Z))
		{			
			// Holding Z saves an image each frame at double resolution; i keeps the file names
			// distinct.
			Application.CaptureScreenshot("ScreenShot"+i+".png",2);
			i++;
		}
		
		
	}
	
	
	void dead()
	{
	}
	
	
	void delay()
	{
		achieved=true;
	}
	
	
	
	void timestart()
	{
		indication=false;
		startnow=true;
	}
	
	
	void OnGUI ()
	{
		
		
		if(min==true)
		{
			
			GUI.Label (new Rect(Screen.width*0.3f, Screen.height*0.25f,Screen.width*20, Screen.height*20 ),
			           " 2 Seconds Added",guiSkin.customStyles [15] );
			
			// Queued on every pass while min is true; hideSecondsAdded cancels the rest when the
			// first one fires.
			Invoke ("hideSecondsAdded",3);
		}
		
		
		
		GUI.DrawTexture(new Rect(Screen.width*0.02f,Screen.height*0.02f,Screen.width*0.3f,Screen.height*0.15f),time);
		
		
		if (next == true) {

			// An absent key reads as 0, so max_levels is set to 6 only on the first clear.
			if(PlayerPrefs.GetInt("done6")==0)
			{
				PlayerPrefs.SetInt("max_levels",6);
				PlayerPrefs.SetInt("done6",1);
				PlayerPrefs.Save();
			}
			// A clock of 1 stops the time-out panel from appearing while this panel is up.
			myTimer=1;

			PlayerPrefs.SetInt ("Level6Completed", 1);
			
			if(LevelClear)
			{
				
				
				
				PlayerPrefs.SetInt ("paused", 1);
				PlayerPrefs.SetInt ("LevelClear", 1);
				Screen.showCursor = true;
				Screen.lockCursor = false;
				LevelClear=false;
			}
			timer_hide_bool=true;
			MissionComplete_bool=true;
			cam.SetActive (true);
			player.SetActive (false);
			
			GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height*0.1f,Screen.width*0.4f,Screen.height*0.8f),missioncomplete);
			
			// Opens an external web page in the system browser and leaves the scene as it is.
			if(	GUI.Button (new Rect(Screen.width*0.74f,Screen.height*0.16f,Screen.width*0.25f,Screen.height*0.70f),string.Empty,guiSkin.customStyles [61]))
			{

				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.othergame");
			
			}
			if(	GUI.Button (new Rect(Screen.width*0.39f,Screen.height*0.5f,Screen.width*0.3f,Screen.height*0.11f),string.Empty,guiSkin.customStyles [11]))
			{
				Status5.died = 0;
				Invoke("load",2);
			}
			
			if(	GUI.Button (new Rect(Screen.width*0.39f,Screen.height*0.67f,Screen.width*0.3f,Screen.height*0.11f),string.Empty,guiSkin.customStyles [9]))
			{
				Application.LoadLevel (1);
			}
		}
		
		// Draws the fail panel every pass once time is out, except while Status5.died is 14.
		if (myTimer <= 0  && Status5.died != 14) {

			// Static and set back by Start, so these flags are written once for each attempt.
			if(Death_Ad)
			{
				
				PlayerPrefs.SetInt("paused",1);
				PlayerPrefs.SetInt("GameOver",1);
				Screen.showCursor = true;
				Screen.lockCursor = false;
				Death_Ad=false;
			}
			myTimer = 0;
			Score.canPause=false;
			timer_hide_bool=true;
			GameOver_bool=true;
			Screen.showCursor = true;
			Screen.lockCursor = false;
			cam.SetActive (true);
			player.SetActive (false);
			
			GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height*0.1f,Screen.width*0.4f,Screen.height*0.8f),levelfail);
			
			if(	GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.5f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles [10]))
			{
				levelRestart=true;
				
				Application.LoadLevel(Application.loadedLevel);
				
			}
			if(	GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.67f,Screen.width*0.3f,Screen.height*0.11f),string.Empty, guiSkin.customStyles [9]))
			{
				Application.LoadLevel (1);
			}
		}
		
		// Never set in this class; while true it clears next and fixes the clock at 1, so only the
		// objective panel remains on later passes.
		if(level_second==true)
		{
			print("aye hioooo");
			
			next = false;
			myTimer=1;
			GUI.DrawTexture(new Rect(Screen.width*0.31f,Screen.height*0.05f,Screen.width*0.42f,Screen.height*0.9f),objective_level2);
			GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height*0.36f,Screen.width*0.3f,Screen.height*0.11f),objective2);
			if(	GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles [1]))
			{
				Status5.died = 0;
				Invoke("load",2);
			}
			if(	GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles [9]))
			{
				Application.LoadLevel (1);
			}
		}
		if (isInMyTimer == true) {
			
			// After timer_hide_bool is set by an end panel, the text stops changing and shows the
			// final time.
			if(timer_hide_bool==false)
			{
				textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			}
			
			GUI.Label (new Rect(Screen.width*0.15f, Screen.height*0.07f,Screen.width*3, Screen.height*3 ),
			           textTime,guiSkin.customStyles [15] );
			
		} 
		
	}
	
	void hideSecondsAdded(){
		min=false;
		CancelInvoke("hideSecondsAdded");
	}
	
	
	/// <summary>
	/// Called two seconds after a continue button; writes LevelSel10, then loads the next scene in
	/// build order.
	/// </summary>
	void load()
	{
		
		PlayerPrefs.SetInt ("LevelSel10", 10);
		Load();
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	
	void showMissionComplete(){
		
		next = true ;
		
	}
	void Load(){
	}
}

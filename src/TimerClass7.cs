/*
 * Runs a timed level and its end screens. Start resets the shared static flags and gives 210
 * seconds. Update counts down while Score.isPausee is false and splits the time into minutes,
 * seconds and hundredths. OnGUI draws the clock and picks a panel. After enemyLength reaches 30,
 * showMissionComplete sets next, and OnGUI saves progress, swaps player for cam and offers
 * continue or scene 1. Once time runs out, it shows a fail panel with restart or scene 1 instead.
 */
using UnityEngine;

public class TimerClass7 : MonoBehaviour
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
		public Texture missioncomplete;
		public Texture missioncomplete1;
		public Texture levelfail;
		public Texture levelfail1;

	public static bool Death_Ad = true;

	public GameObject cam;

	public bool  level_second ;
	public Texture objective_level2 ;
	public Texture objective2;
	public  bool next;
	public static bool min;
	public int i;
	public static bool MissionComplete_bool,GameOver_bool;
	bool timer_hide_bool;

    void Start()
    {
		// Statics survive a scene load, so each is reset here, or a restarted level would inherit
		// the last attempt's values.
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
		myTimer=210;
		MissionComplete_bool=false;
		GameOver_bool=false;
    }


	void Update ()
	{
		if(enemyLength==30)
		{
			
			Invoke("showMissionComplete",2);
		}

		     // Nothing here stops at zero; OnGUI's time-out branch pulls a negative value back to
		     // 0.
		     if(!Score.isPausee)
		           {
		           myTimer -= Time.deltaTime;
		           }
	
		     isInMyTimer = true;
		                   // The cast binds before the division, so myTimer = 125.5 gives 2
		                   // minutes, 5 seconds and 50 hundredths, shown as 02:05:50.
		                   minutes = (int)myTimer / 60;
		                   seconds = (int)myTimer % 60;
		                   fraction = (int)(myTimer * 100) % 100;

		if(Input.GetKey(KeyCode.Z))
		{			
			// GetKey is true on every frame the key is held, so holding Z saves one image per
			// frame at twice screen size, with i keeping names apart.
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

	
		// hideSecondsAdded cancels every pending call of itself, so the calls queued on each GUI
		// pass end in one clear about three seconds after the first.
		if(min==true)
		{
			
			GUI.Label (new Rect(Screen.width*0.3f, Screen.height*0.25f,Screen.width*20, Screen.height*20 ),
				" 2 Seconds Added",guiSkin.customStyles [15] );

			Invoke ("hideSecondsAdded",3);
		}



	GUI.DrawTexture(new Rect(Screen.width*0.02f,Screen.height*0.02f,Screen.width*0.3f,Screen.height*0.15f),time);
		



		if (next == true) {

			// A missing key reads as 0, so max_levels becomes 5 only the first time this level is
			// cleared.
			if(PlayerPrefs.GetInt("done5")==0)
			{
				PlayerPrefs.SetInt("max_levels",5);
				PlayerPrefs.SetInt("done5",1);
				PlayerPrefs.Save();
			}

			timer_hide_bool=true;
			// Holding the clock at 1 keeps the time-out branch below from drawing the fail panel
			// over this one.
			myTimer=1;




			PlayerPrefs.SetInt ("Level5Completed", 1);

			if(LevelClear)
			{

				
	
				PlayerPrefs.SetInt ("paused", 1);
				PlayerPrefs.SetInt ("LevelClear", 1);
				Screen.showCursor = true;
				Screen.lockCursor = false;
				LevelClear=false;
			}



			MissionComplete_bool=true;

			cam.SetActive (true);
			player.SetActive (false);
	
			GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height*0.1f,Screen.width*0.4f,Screen.height*0.8f),missioncomplete);
	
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

		// Runs on every GUI pass once the clock is out, unless Status5.died is 14.
		if (myTimer <= 0  && Status5.died != 14) {

			// Death_Ad makes these saved flags run only once; it is static and Start sets it back
			// to true.
			if(Death_Ad)
			{
				
				PlayerPrefs.SetInt("paused",1);
				PlayerPrefs.SetInt("GameOver",1);
				Screen.showCursor = true;
				Screen.lockCursor = false;
				Death_Ad=false;
			}
			myTimer = 0;
			timer_hide_bool=true;
			GameOver_bool=true;
			Screen.showCursor = true;
			Screen.lockCursor = false;
			Score.canPause=false;
			cam.SetActive (true);
			player.SetActive (false);

			GUI.DrawTexture(new Rect(Screen.width*0.31f,Screen.height*0.05f,Screen.width*0.42f,Screen.height*0.9f),levelfail);

			GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height*0.37f,Screen.width*0.3f,Screen.height*0.1f),levelfail1);

						if(	GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles [10]))

						{
							levelRestart=true;

							Application.LoadLevel(Application.loadedLevel);

						}
						if(	GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),string.Empty, guiSkin.customStyles [9]))
						{
							Application.LoadLevel (1);
						}

		}

		// This class never sets level_second; while it is true, clearing next and holding the
		// clock at 1 stop the other panels on later passes.
		if(level_second==true)
		{

			next=false;
			myTimer=1;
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
		if (isInMyTimer == true) {
		           
		           // Once an end panel sets timer_hide_bool, textTime freezes and the label keeps
		           // the last time shown.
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
	/// Runs two seconds after the continue button; stores LevelSel6, then loads the scene whose
	/// build index follows the current one.
	/// </summary>
	void load()
	{
		
		PlayerPrefs.SetInt ("LevelSel6", 6);
		Load();
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	void showMissionComplete(){
		
		next = true ;

	}
	void Load(){
		}
	}

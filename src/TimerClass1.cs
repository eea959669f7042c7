using UnityEngine;

/// <summary>
/// Level countdown of 65 seconds. Success goes through showMissionComplete rather than straight
/// from Status5.died, so the mission-complete screen appears 2 seconds after the target is met.
/// </summary>
public class TimerClass1 : MonoBehaviour {
	public static bool levelRestart;
	public GameObject player;
	public static float myTimer;	//This variable holds the total time for the timer
	public Texture timerframe;			//Background image that we are using for the timer (trick to make the timer look better)
	public bool isGameOver;
	public string textTime;				//The text that holds the time in the format mm:ss:ms
	private int minutes;
	private int seconds;
	private int fraction;
	private bool isInMyTimer;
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
	public static bool Death_Ad = true;
	public bool level_second;
	public Texture objective_level2;
	public Texture objective2;
	public bool next;
	public static bool MissionComplete_bool;
	public static bool GameOver_bool;
	
	// Use this for initialization
	void Start () {		//Puts all values on default
		levelRestart = false;
		next = false;
		player.SetActive (true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer = 65;		//The timer starts at 65 seconds (you can change the time here)
		MissionComplete_bool = false;
		GameOver_bool = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (Score.isPausee == false && myTimer > 0) {
			myTimer -= Time.deltaTime;		//The count down itself, the script removes the time from the total time
		}
		isInMyTimer = true;
		// At the starting 65 seconds this gives minutes 1, seconds 5 and fraction 0, shown as
		// "01:05:00".
		minutes = (int) myTimer / 60;		//formats the minutes
		seconds = (int) myTimer % 60;		//formats the seconds
		fraction = (int)(myTimer * 100) % 100;	//formats the milliseconds
	}
	
	void dead () {
		
		
	}
	
	void delay() {
		achieved = true;
		
	}
	
	void timestart() {
		indication = false;
		startnow = true;
	}
	
	void OnGUI()
	{	

		GUI.DrawTexture(new Rect(Screen.width * 0.1f, Screen.height * 0.04f, Screen.width * 0.3f, Screen.height * 0.06f), time);

		// Queued again on every GUI pass while this holds, and the first call lands 2 seconds
		// later and sets next. Because the success screen pins myTimer to 1, the condition keeps
		// holding.
		if (Status5.died == 4 && myTimer > 0) {
			Invoke ("showMissionComplete", 2);
		}

		// next is set only by showMissionComplete, and cleared by Start and by the next-objective
		// screen.
		if (next) {
			PlayerPrefs.SetInt("Level2Completed", 1);
			MissionComplete_bool = true;
			myTimer = 1;
			cam.SetActive(true);
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), missioncomplete);
			GUI.DrawTexture(new Rect(Screen.width*0.34f, Screen.height*0.37f, Screen.width*0.30f, Screen.height*0.13f), missioncomplete1);
		
			if(GUI.Button( new Rect(Screen.width*0.4f, Screen.height*0.6f, Screen.width*0.26f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[11] )){
				level_second = true;
			}
			if(GUI.Button( new Rect(Screen.width*0.4f, Screen.height*0.73f, Screen.width*0.26f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[9] )){
				Application.LoadLevel(0);
			}
		}
		// Once Status5.died reaches 4, running out of time no longer shows the fail screen.
		if (myTimer <=0 && Status5.died != 4) {
			Score.canPause = false;
			PlayerPrefs.SetInt("GameOver", 0);
			GameOver_bool = true;
			myTimer = 0;
			cam.SetActive(true);
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), levelfail);
			GUI.DrawTexture(new Rect(Screen.width*0.34f, Screen.height*0.37f, Screen.width*0.30f, Screen.height*0.10f), levelfail1);
			
			if(GUI.Button( new Rect(Screen.width*0.4f, Screen.height*0.6f, Screen.width*0.26f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[10] )){
				levelRestart = true;
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button( new Rect(Screen.width*0.4f, Screen.height*0.73f, Screen.width*0.26f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[9] )){
				Application.LoadLevel(0);
			}
		}
		if (level_second) {
			next =false;
			myTimer = 1;
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), objective_level2);
			GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.40f, Screen.width*0.3f, Screen.height*0.04f), objective2);
			if(GUI.Button( new Rect(Screen.width*0.4f, Screen.height*0.6f, Screen.width*0.26f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[1] )){
				Status5.died = 0;
				// "load" is called by name 2 seconds after the click, so renaming it breaks this
				// button.
				Invoke("load", 2);
				
			}
			if(GUI.Button( new Rect(Screen.width*0.4f, Screen.height*0.73f, Screen.width*0.26f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[9] )){
				Application.LoadLevel(0);
			}
		}
		
		if(isInMyTimer == true){
			textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			GUI.Label( new Rect(Screen.width*0.25f, Screen.height*0.045f, (Screen.width * 3), (Screen.height*3)), textTime, guiSkin.customStyles[15]);
		} 
	}
	void load(){
		// Written before the next scene is requested.
		PlayerPrefs.SetInt("LevelSel2", 2);
		Load ();
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	void showMissionComplete (){
		next = true;
	}
	void Load(){
		// Only chooses the large Android activity indicator style; nothing here starts an
		// indicator.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
	}
}

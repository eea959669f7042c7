/*
 * Runs a 110-second level clock whose success is driven by the static enemyLength. When
 * enemyLength reaches 8, Update queues showMissionComplete, which sets next two seconds later.
 * OnGUI then shows the completion screen, or the failure screen if the clock runs out while
 * Status5.died is not 6. On first completion it stores progress flags, unlocks the cursor, and
 * freezes the clock text through timer_hide_bool. Both end screens return to scene 1. Start resets
 * every static flag, since statics survive a scene reload.
 */
using UnityEngine;

public class TimerClass3 : MonoBehaviour {
	public static bool levelRestart;
	public static bool LevelClear = true;
	public GameObject player;
	public static int enemyLength;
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
	public static bool min;
	public static bool MissionComplete_bool;
	public static bool GameOver_bool;
	/// <summary>
	/// Once true, textTime stops being rebuilt, so the label keeps the last value shown before an
	/// end screen appeared.
	/// </summary>
	private bool timer_hide_bool;
	public int i;
	
	// Use this for initialization
	void Start () {		//Puts all values on default
		Death_Ad = true;
		timer_hide_bool = false;
		LevelClear = true;
		levelRestart = false;
		enemyLength = 0;
		next = false;
		player.SetActive (true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer = 110;		//The timer starts at 110 seconds (you can change the time here)
		MissionComplete_bool = false;
		GameOver_bool = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (enemyLength == 8) {
			// showMissionComplete is found by name and queued every frame while the count stays at
			// 8. The first call sets next after 2 seconds.
			Invoke("showMissionComplete", 2);
		}


		// There is no lower bound here, so myTimer goes one frame's delta below zero. The failure
		// branch in OnGUI sets it back to 0 on each pass.
		if (Score.isPausee == false ) {
			myTimer -= Time.deltaTime;		//The count down itself, the script removes the time from the total time
		}
		isInMyTimer = true;
		// For example, 110 gives 1 minute, 50 seconds and fraction 0.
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
	{	if (min) {
			// While the static min stays true, each GUI pass queues another hideSecondsAdded. The
			// first one to fire clears min and cancels the rest.
			GUI.Label( new Rect(Screen.width*0.30f, Screen.height*0.25f, Screen.width*20, Screen.height*20), "4 Seconds Added", guiSkin.customStyles[15]);
			Invoke("hideSecondsAdded", 3);

		}

		GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.02f, Screen.width * 0.3f, Screen.height * 0.15f), time);

		if (next) {
			// GetInt returns 0 for a missing key, so max_levels is set and saved only on the first
			// completion ever.
			if (PlayerPrefs.GetInt("done1") == 0) {
				PlayerPrefs.SetInt("max_levels", 1); 		
				PlayerPrefs.SetInt("done1", 1);
				PlayerPrefs.Save();
			}
			PlayerPrefs.SetInt("Level1Completed", 1);

			// LevelClear keeps this block to once per level load; Start sets it back to true.
			if(LevelClear == true){
				PlayerPrefs.SetInt("paused", 1);
				PlayerPrefs.SetInt("LevelClear", 1);
				Screen.showCursor = true;
				Screen.lockCursor = false;
				LevelClear = false;
			}
			timer_hide_bool = true;
			MissionComplete_bool = true;
			// Holding myTimer at 1 keeps the failure branch below from also firing.
			myTimer = 1;
			cam.SetActive(true);
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width*0.34f, Screen.height*0.1f, Screen.width*0.4f, Screen.height*0.8f), missioncomplete);

			// Status5.died is cleared before the delayed load, so the next scene does not begin
			// with it already counted up.
			if(GUI.Button( new Rect(Screen.width*0.39f, Screen.height*0.5f, Screen.width*0.3f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[11] )){
				Status5.died = 0;
				Invoke("load", 2);
			}
			if(GUI.Button( new Rect(Screen.width*0.39f, Screen.height*0.67f, Screen.width*0.3f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[9] )){
				Application.LoadLevel(1);
			}
		}
		if (myTimer <=0 && Status5.died != 6) {

			// Death_Ad lets the stored paused and GameOver flags be written once per level load.
			// The cursor lines below still run on every pass.
			if(Death_Ad == true){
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
			GUI.DrawTexture(new Rect(Screen.width*0.34f, Screen.height*0.1f, Screen.width*0.4f, Screen.height*0.8f), levelfail);
			
			if(GUI.Button( new Rect(Screen.width*0.4f, Screen.height*0.5f, Screen.width*0.3f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[10] )){
				levelRestart = true;
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button( new Rect(Screen.width*0.4f, Screen.height*0.67f, Screen.width*0.3f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[9] )){
				Application.LoadLevel(1);
			}
		}
		if (level_second) {
			// Clearing next hides the completion screen while this one is shown.
			next =false;
			myTimer = 1;
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), objective_level2);
			GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.40f, Screen.width*0.3f, Screen.height*0.04f), objective2);
			if(GUI.Button( new Rect(Screen.width*0.4f, Screen.height*0.6f, Screen.width*0.26f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[1] )){
				Status5.died = 0;
				Invoke("load", 2);
				
			}
			if(GUI.Button( new Rect(Screen.width*0.4f, Screen.height*0.73f, Screen.width*0.26f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[9] )){
				Application.LoadLevel(1);
			}
		}
		
		if(isInMyTimer == true){
			if(timer_hide_bool != true){
				textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			}
			GUI.Label( new Rect(Screen.width*0.15f, Screen.height*0.07f, (Screen.width * 3), (Screen.height*3)), textTime, guiSkin.customStyles[15]);
		} 
	}
	void hideSecondsAdded(){
		min = false;
		// Removes any hideSecondsAdded calls still queued from earlier passes.
		CancelInvoke("hideSecondsAdded");
	}
	void load(){
		// Stores LevelSel2 before loading the scene that follows this one in build order.
		PlayerPrefs.SetInt("LevelSel2", 2);
		Load ();
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	void showMissionComplete (){
		next = true;
	}
	void Load(){
	}
}

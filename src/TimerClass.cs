/*
 * Counts a 30-second level clock down and draws it as mm:ss plus hundredths, then shows one of
 * three screens in OnGUI. The screens are success when Status5.died reaches 2 with time left,
 * failure when the clock reaches zero otherwise, and an objective screen that leads to the next
 * scene. While a screen is up, the player object is hidden and cam is shown. Each screen writes
 * myTimer every GUI pass, which keeps the other branches off. Start resets the static flags,
 * because statics keep their values when the scene reloads.
 */
using UnityEngine;

public class TimerClass : MonoBehaviour {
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
	public bool next = true;
	public bool level_second;
	public Texture objective_level2;
	public Texture objective2;
	public static bool MissionComplete_bool;
	public static bool GameOver_bool;

	
	// Use this for initialization
	void Start () {		//Puts all values on default
		next = true;
		player.SetActive (true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		// myTimer is static, so a reloaded scene would otherwise start with the last value, such
		// as 1 or 0 from an end screen.
		myTimer = 30;		//The timer starts at 30 seconds (you can change the time here)
		levelRestart = false;
		MissionComplete_bool = false;
		GameOver_bool = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The check is made before subtracting, so the last frame can leave myTimer slightly
		// negative; for example, 0.01 minus a 0.016 frame gives -0.006.
		if (Score.isPausee == false && myTimer > 0) {
			myTimer -= Time.deltaTime;		//The count down itself, the script removes the time from the total time
		}
		isInMyTimer = true;
		// The cast applies to myTimer before dividing. For example, 75.37 gives minutes 1, seconds
		// 15, and fraction (int)7537 % 100 = 37.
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

		// Setting myTimer to 1 on every pass keeps this branch true and keeps the failure branch
		// below false. Update's subtraction of one frame never brings it to zero.
		if (Status5.died == 2 && myTimer > 0 && next) {
			// This runs on every GUI pass while the success screen is shown, not just once.
			PlayerPrefs.SetInt("Level1Completed", 1);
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
		// Setting myTimer to 0 every pass undoes Update's small overshoot below zero.
		if (myTimer <=0 && Status5.died != 2) {
			GameOver_bool = true;
			myTimer = 0;
			PlayerPrefs.SetInt("GameOver", 0);
			Score.canPause = false;
			cam.SetActive(true);
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), levelfail);
			GUI.DrawTexture(new Rect(Screen.width*0.34f, Screen.height*0.37f, Screen.width*0.30f, Screen.height*0.10f), levelfail1);
			
			if(GUI.Button( new Rect(Screen.width*0.4f, Screen.height*0.6f, Screen.width*0.26f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[10] )){
				Application.LoadLevel(Application.loadedLevel);
				levelRestart = true;
			}
			if(GUI.Button( new Rect(Screen.width*0.4f, Screen.height*0.73f, Screen.width*0.26f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[9] )){
				Application.LoadLevel(0);
			}
		}
		// Clearing next stops the success screen from drawing under this one, and myTimer = 1
		// keeps the failure branch off.
		if (level_second) {
			next =false;
			myTimer = 1;
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), objective_level2);
			GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.40f, Screen.width*0.3f, Screen.height*0.04f), objective2);
			if(GUI.Button( new Rect(Screen.width*0.4f, Screen.height*0.6f, Screen.width*0.26f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[8] )){
				PlayerPrefs.SetInt("LevelSel2", 2);
				Status5.died = 0;
				// Scene change waits 2 seconds; each click queues another load call.
				Invoke("load", 2);
				
			}
			if(GUI.Button( new Rect(Screen.width*0.4f, Screen.height*0.73f, Screen.width*0.26f, Screen.height*0.11f), string.Empty, guiSkin.customStyles[9] )){
				Application.LoadLevel(0);
			}
		}

		// isInMyTimer is set by the first Update, so no time text is drawn before then.
		if(isInMyTimer == true){
			textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			GUI.Label( new Rect(Screen.width*0.23f, Screen.height*0.045f, (Screen.width * 3), (Screen.height*3)), textTime, guiSkin.customStyles[15]);
		} 
	}
	void load(){
		// Loads the scene after the current one in build order.
		Application.LoadLevel (Application.loadedLevel + 1);
	}
}

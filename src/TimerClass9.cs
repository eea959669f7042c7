using UnityEngine;

public class TimerClass9 : MonoBehaviour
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
	
	public bool  level_second ;
	public Texture objective_level2 ;
	public Texture objective2;
	public  bool next =true;
	public bool nex;
	public static bool min;
	public int i;
	public static bool MissionComplete_bool,GameOver_bool;

	void Start()
	{
		levelRestart =false;
		enemyLength = 0;
		next=true;
		player.SetActive(true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer=100;
		MissionComplete_bool=false;
		GameOver_bool=false;
	}
	
	
	void Update ()
	{
		if(enemyLength==30)
		{
			
			Invoke("showMissionComplete",2);
		}
		
		if(!Score.isPausee && myTimer > 0)
		{
			myTimer -= Time.deltaTime;
		}
		
		isInMyTimer = true;
		minutes = (int)myTimer / 60;
		seconds = (int)myTimer % 60;
		fraction = (int)(myTimer * 100) % 100;
		
		if(Input.GetKey(KeyCode.Z))
		{			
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
			
			Invoke ("hideSecondsAdded",3);
		}
		
		
		
		GUI.DrawTexture(new Rect(Screen.width*0.1f,Screen.height*0.04f,Screen.width*0.3f,Screen.height*0.06f),time);
		
		
		
		if (nex == true) {
			
			PlayerPrefs.SetInt ("Level10Completed", 1);
			MissionComplete_bool=true;
			myTimer=1;
			cam.SetActive (true);
			player.SetActive (false);
			
			GUI.DrawTexture(new Rect(Screen.width*0.31f,Screen.height*0.05f,Screen.width*0.42f,Screen.height*0.9f),missioncomplete);
			
			GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height*0.37f,Screen.width*0.3f,Screen.height*0.13f),missioncomplete1);
			
			if(	GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),string.Empty,guiSkin.customStyles [11]))
			{
				level_second=true;
			}
			
			if(	GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),string.Empty,guiSkin.customStyles [9]))
			{
				Application.LoadLevel (1);
			}
		}
		
		if (myTimer <= 0  && Status5.died != 14) {
			myTimer = 0;
			PlayerPrefs.SetInt("GameOver",0);
			Score.canPause=false;
			GameOver_bool=true;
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
		
		if(level_second==true)
		{
			next = false;
			nex = false;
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
			
			
			textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			
			
			GUI.Label (new Rect(Screen.width*0.25f, Screen.height*0.045f,Screen.width*3, Screen.height*3 ),
			           textTime,guiSkin.customStyles [15] );
			
		} 
		
	}
	
	void hideSecondsAdded(){
		min=false;
		CancelInvoke("hideSecondsAdded");
	}
	
	
	void load()
	{
		Load();
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	
	void showMissionComplete(){
		
		nex = true ;
		
	}
	void Load(){
		
#if UNITY_ANDROID 
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		
#endif
	}
}

/*
 * Shows this scene for fifteen seconds, then loads scene 2, unless its button is pressed first,
 * which loads scene 3.
 */
using UnityEngine;

public class animm : MonoBehaviour {
	public GUISkin guiSkin;
	// Use this for initialization
	void Start ()
	{
		Invoke ("loadScene2",15);	
	}
	
	
	void Update ()
	{
		
	}


	void loadScene2(){
				Application.LoadLevel (2);
	}

	void OnGUI()
	{
		if(	GUI.Button (new Rect(Screen.width*0.7f,Screen.height*0.7f,Screen.width*0.2f,Screen.height*0.1f),string.Empty, guiSkin.customStyles [45]))
		{
					Application.LoadLevel (3);
		}
	}





}

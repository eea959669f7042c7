using UnityEngine;

/// <summary>
/// Turns on NevMesh movement for an idle enemy when an attack starts.
/// </summary>
public class activation_nevIdle : MonoBehaviour {
	public NevMesh nmesh;

	// Use this for initialization
	void Start () 
	{
		nmesh.enabled = false;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Nothing here turns it off again after an attack.
		if (Score.isPausee == false && FPSInputController.attack == true) 
		{
		nmesh.enabled = true ;

		}
	}
}

using UnityEngine;

/// <summary>
/// Turns on NevMeshInstan movement once an attack starts.
/// </summary>
public class activation_nevInstan : MonoBehaviour {
	public NevMeshInstan nmesh;
	// Use this for initialization
	void Start () 
	{
		nmesh.enabled = false;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The switch stays on for the rest of the scene.
		if (Score.isPausee == false && FPSInputController.attack == true) 
		{
		nmesh.enabled = true ;
		}
	}
}

using UnityEngine;

/// <summary>
/// Switches an enemy from patrolling to NevMesh movement once an attack starts.
/// </summary>
public class activation_nev : MonoBehaviour {
	public NevMesh nmesh;
	public PatrolBehavior pbehavior;
	// Use this for initialization
	void Start () 
	{
		nmesh.enabled = false;
		pbehavior.enabled = true;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Once switched it never goes back to patrolling.
		if (Score.isPausee == false && FPSInputController.attack == true) 
		{
		nmesh.enabled = true ;
			pbehavior.enabled=false;
		}
	}
}

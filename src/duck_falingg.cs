using UnityEngine;

/// <summary>
/// Spins the object about its z axis.
/// </summary>
public class duck_falingg : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		// Calls the empty rotating method every 0.1 seconds.
		InvokeRepeating ("rotating", 0f, 0.1f);
	}
	void rotating(){
		
	}
	// Update is called once per frame
	void Update () {
		// 70 degrees per second, whatever the frame rate.
		gameObject.transform.Rotate (0,0,70 * Time.deltaTime);
	}
}

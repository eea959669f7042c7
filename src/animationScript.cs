/*
 * Moves this object to target while playing deathAnim, then to target2 with fly, where it plays
 * idle and, one second later, deathAnim again. counter holds the stage, 1 to 4: Update drives the
 * first three each frame and delay ends the sequence.
 */
using UnityEngine;

public class animationScript : MonoBehaviour {
	
	public Transform target;
	public Transform target2;
	private Transform _me;
	public float speed;
	public Transform model;
	public  AnimationClip deathAnim;
	public  AnimationClip fly;
	public  AnimationClip idle;
	
	public float localSpeed = 4;
	
	int counter=1;

	void Start() {
		if(!_me) {
			_me = transform;
		}
		
	}
	
	
	void Update ()
	{

		if (counter == 1)
		{				
			animation.Play(deathAnim.name,PlayMode.StopAll);
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target.position, step);
			
		}
		// MoveTowards returns the target position itself once within one step, so this equality is
		// met on arrival.
		if (transform.position == target.transform.position) 
		{
			
			animation.Stop(deathAnim.name);
			animation.Play (fly.name, PlayMode.StopAll);
			counter=2;	
		}
		
		if(counter==2)
		{			
			animation.Play(fly.name,PlayMode.StopAll);	

			float step2 = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target2.position, step2);
			
		}
		// Runs once, on arrival at target2, so delay's deathAnim is not replaced by idle again.
		if (counter == 2 && transform.position == target2.transform.position)
		{						
			animation.Stop(fly.name);
			counter=3;

			if(counter==3)
			{
				animation.Play (idle.name, PlayMode.StopAll);
				Invoke("delay",1);
			}

		}					
	}	
	void delay(){
		counter=4;		
		
		CancelInvoke ("delay");

		if(counter==4)
		{
			animation.Stop(fly.name);	
			animation.Play (deathAnim.name, PlayMode.StopAll);
		}
		
		
	}

}

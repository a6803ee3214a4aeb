/*
 * Drives a defender's legacy Animation clips. A collision plays a catch clip and then, after a
 * delay, a rest clip chosen by the object's name.
 */
using UnityEngine;

public class DefenderPlayerScript : MonoBehaviour {

	void Start() 
	{
		if(gameObject.name == "DefenderWalker")
		{
			Invoke("rewindWalkerAnimation", 0.4f);
		}
	}

	void OnCollisionEnter(Collision collision) 
	{
		GetComponent<Animation>().Play("goalkeeper_get_ball_front");
		Invoke("playRestAnimation", 2f);
	}

	public void playJumpBackAnimation()
	{
		GetComponent<Animation>().Play("jump_backwards");
		Invoke("playRestAnimation", 0.9f);
	}

	private void playRestAnimation()
	{
		if(gameObject.name == "DefenderKeeper")
		{
			GetComponent<Animation>().Play("goalkeeper_rest");
		}
		else
		{
			GetComponent<Animation>().Play("rest");
		}

	}

	private void stopAnimation()
	{
		GetComponent<Animation>().Stop();
	}

	private void rewindWalkerAnimation()
	{
		GetComponent<Animation>().Play();
		// Rescheduling itself makes the default clip restart every 0.4 seconds for as long as the
		// loop keeps running.
		Invoke("rewindWalkerAnimation", 0.4f);
	}

}

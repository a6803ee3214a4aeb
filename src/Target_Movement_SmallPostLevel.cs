/*
 * Moves the target back and forth along x, between its start x and 0.
 */
using UnityEngine;

public class Target_Movement_SmallPostLevel : MonoBehaviour {

	public int speed = 2;
	public float min = 2f, max =3f ;

	void  Start ()
	{
		min = this.transform.position.x;
		max = 0f;
	}
	
	void Update() {
		// With a start x of -2, the length is 2, so x sweeps from -2 to 0 and back. y and z keep
		// their current values.
		transform.position = new Vector3 (Mathf.PingPong (Time.time * speed, max - min) + min, transform.position.y, transform.position.z);
	}
	
}

/*
 * Moves this object backwards along its own z axis at speed units per second, independent of frame
 * rate.
 */
using UnityEngine;

public class DrumMovement : MonoBehaviour {

	public int speed = 2;
	
	void Update () 
	{
		transform.Translate(Vector3.back * Time.deltaTime * speed);
		
	}
}

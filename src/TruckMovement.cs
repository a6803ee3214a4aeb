/*
 * Moves this object along its own x axis at speed units per second, independent of frame rate.
 */
using UnityEngine;

public class TruckMovement : MonoBehaviour {

	public int speed = 2;

	void Update () 
	{
		transform.Translate(Vector3.right * Time.deltaTime * speed);
		
	}
}

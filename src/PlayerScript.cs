/*
 * Saves the player's starting pose in Start so resetPlayerToInitial can restore it.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {

	private Vector3 initialPosition;
	private Quaternion initialRotation;
	

	void Awake(){
		
		
	}

	// Use this for initialization
	void Start () {
		initialPosition=transform.position;
		initialRotation=transform.rotation;
		playRestAnimation();
	}
	
	void Update () {
	
	}

	/// <summary>
	/// Call only after Start. Before that, both fields hold defaults: the origin and an all-zero
	/// quaternion.
	/// </summary>
	public void resetPlayerToInitial(){
		transform.position=initialPosition;
		transform.rotation=initialRotation;
		playRestAnimation ();
	}
	
	public void playKickAnimation(){
	}

	public void playRestAnimation(){ 
	}


}

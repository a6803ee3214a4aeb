/*
 * When the object tagged BallDisable enters, this enables its ConstantForce with x set to twice
 * BallNewScript.angle, with no wind-level check and no reset on exit.
 */
using UnityEngine;

public class windFactor : MonoBehaviour
{
	public string playerTag = "BallDisable";
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter( Collider col )
	{
		if ( col.gameObject.tag.Equals( playerTag ) )
		{
			GameObject.FindGameObjectWithTag ("BallDisable").GetComponent<ConstantForce> ().enabled = true;
			GameObject.FindGameObjectWithTag ("BallDisable").GetComponent<ConstantForce> ().force = new Vector3 (BallNewScript.angle * 2f, 0, 0);
		}
	}


}

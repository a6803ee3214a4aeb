/*
 * Pushes the ball sideways while it is inside this trigger on wind levels, and shows a wind
 * indicator whose arrow and sliding tag follow the sign of BallNewScript.angle.
 */
using UnityEngine;

public class wallTrigger : MonoBehaviour
{
	public static wallTrigger share;
	public string playerTag = "Ball";

	public static bool windSwitch1 = true;

	void Awake()
	{
		share = this;
	}

	void Start()
	{
		// reset reads this copy rather than GameManager.
		Constants.WindCheck = GameManager.instance.isWindLevel;
		reset();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter( Collider col )
	{
		if ( col.gameObject.tag.Equals( playerTag ) && GameManager.instance.isWindLevel)
		{
			// The force's x equals the wind angle; for example, an angle of -3 gives (-3, 0, 0)
			// and pushes the ball left.
			GameObject.FindGameObjectWithTag (playerTag).GetComponent<ConstantForce> ().force = new Vector3 (BallNewScript.angle * 1f, 0, 0);
		}
	}
	void OnTriggerExit( Collider col )
	{
		if ( col.gameObject.tag.Equals( playerTag ) )
		{
			// The force is cleared whether or not this is a wind level, so leaving the trigger
			// stops the push.
			GameObject.FindGameObjectWithTag (playerTag).GetComponent<ConstantForce> ().force = new Vector3 (0, 0,0);
		}
	}

	public void reset()
	{
		if (Constants.WindCheck) {
			HUDManagerScript.instance.WindDirection.SetActive (true);


			GameObject windTag = GameObject.FindGameObjectWithTag ("windTag");
			if (BallNewScript.angle < 0) {
				GameObject.FindGameObjectWithTag ("windDirection").transform.rotation = Quaternion.Euler (0, 180, 0);

				// The tag is shifted right by 0.35 and then tweened back by the same amount, so it
				// slides toward the wind and ends where it started.
				windTag.transform.position += Vector3.right * 0.35f;
				iTween.MoveBy(windTag, iTween.Hash("x",-0.35f, "y", 0, "z", 0, "Time", 2));
			}
			else
			{
				GameObject.FindGameObjectWithTag ("windDirection").transform.rotation = Quaternion.Euler (0, 0, 0);
				windTag.transform.position -= Vector3.right * 0.35f;
				iTween.MoveBy(windTag, iTween.Hash("x",0.35f, "y", 0, "z", 0, "Time", 2));
			}
		}
	}
}

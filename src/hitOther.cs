using UnityEngine;

public class hitOther : MonoBehaviour {

	public GameObject ball;
	public Vector3 bPos;
	public Vector3 newPos;
	public float hitForce = 10;
	float diff;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if ( Input.GetMouseButtonDown ( 0 ) )
		{
			Debug.Log ( Input.mousePosition );
			bPos = Input.mousePosition;
		}
		if ( Input.GetMouseButtonUp ( 0 ) )
		{
			Debug.Log ( Input.mousePosition );

			newPos = Input.mousePosition;

			diff = bPos.x-newPos.x;
			Debug.Log ( "new position:" + diff );
				float force = Mathf.Clamp ( diff, -70, 70 );
				Debug.Log ( "clamped force:" + force );
				ball.GetComponent < ConstantForce > ().force = new Vector3 ( -( ball.transform.position.x + force ), ball.transform.position.y + force, ball.transform.position.z );


		}

	}
}

using UnityEngine;

public class StarManager : MonoBehaviour {

	int x;

	public GameObject[] Stars;

	// Use this for initialization
		void Start () 
		{
		ManageStars ();

		}

	private void ManageStars ()
	{

		x = ControllerScript.getLevelStars ( int.Parse ( gameObject.transform.parent.name ) );
		for ( int i = 0 ; i < x ; i++ )
		{
			Stars [ i ].gameObject.SetActive ( true ) ;
			 
		}
		if ( x < Stars.Length )
		{

			Stars [ x ].gameObject.SetActive ( false );
			x = x + 1;

			if ( x < Stars.Length ) 
			{
				Stars [ x ].gameObject.SetActive ( false );
				x = x + 1;
				if ( x < Stars.Length ) {
					Stars [ x ].gameObject.SetActive ( false );
					x = x + 1;
				}
			}
		}
	}
	
}

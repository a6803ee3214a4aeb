using UnityEngine;

public class StarManager : MonoBehaviour {

	int starCount;

	public GameObject[] Stars;

	// Use this for initialization
		void Start () 
		{
		ManageStars ();

		}

	private void ManageStars ()
	{

		starCount = ControllerScript.getLevelStars ( int.Parse ( gameObject.transform.parent.name ) );
		for ( int i = 0 ; i < starCount ; i++ )
		{
			Stars [ i ].gameObject.SetActive ( true ) ;
			 
		}
		if ( starCount < Stars.Length )
		{

			Stars [ starCount ].gameObject.SetActive ( false );
			starCount = starCount + 1;

			if ( starCount < Stars.Length ) 
			{
				Stars [ starCount ].gameObject.SetActive ( false );
				starCount = starCount + 1;
				if ( starCount < Stars.Length ) {
					Stars [ starCount ].gameObject.SetActive ( false );
					starCount = starCount + 1;
				}
			}
		}
	}
	
}

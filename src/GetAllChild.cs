/*
 * Scrolls a level-selection grid so that the row holding the highest unlocked level is in view. At
 * start it collects every child that carries a LevelSelectionListener and picks the child for the
 * maximum unlocked level. It then sets this object's local Y from that child's row.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


public class GetAllChild : MonoBehaviour {
	
	LevelSelectionListener[] childObj;
	public GameObject[] childObjects;
	public Transform target;
	public Vector3 targetPosition;
	public float firstYPosition;
	public float gap;
	public int oneRowElements;
	private float totalRows;
	public static GetAllChild share; 
	
	
	// Use this for initialization
	void Start () {
		
		
		childObj = GetComponentsInChildren<LevelSelectionListener> ();
		childObjects = new GameObject[childObj.Length];

		for (int i = 0; i < childObj.Length ; i++) {
			childObjects [i] = childObj [i].transform.gameObject;
		}

		GotoChild ();
		
	}
	
	void GotoChild(){
		// Level numbers start at 1 and the array starts at 0, hence the minus one. Child order
		// follows the hierarchy order.
		target = childObjects [ControllerScript.getMaximumUnlockLevel ()-1].transform;
		// The row comes from the child's name parsed as an integer. For example, name "7" with 3
		// per row gives row 2 by integer division.
		int rowNumber = int.Parse (target.gameObject.name) / oneRowElements;
		print ("Current Row is : " + rowNumber);
		float gotoY = rowNumber * gap - firstYPosition;
		
		targetPosition = new Vector3 (0, -gotoY, 0);
		
		// The two negations leave localPosition.y equal to gotoY. For example, row 2, gap 100 and
		// firstYPosition 50 give y = 150.
		transform.localPosition = -targetPosition;
		
		print ("Moving to Target Object : " + gotoY);
		
		
	}
	
	void GotoChildByPersentage()
	{
		
		
	}
	
}

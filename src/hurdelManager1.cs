/*
 * Activates hurdles by current level number: hurdel1 on even levels, hurdel2 when the level mod 3
 * is 1. Level 4 gets both, level 3 neither.
 */
using UnityEngine;

public class hurdelManager1 : MonoBehaviour {

    public GameObject hurdel1;
    public GameObject hurdel2;
    void Start () {
	
        if(ControllerScript.CURRENT_PLAYING_LEVEL%2==0)
        {
            hurdel1.SetActive(true);
        }
        if(ControllerScript.CURRENT_PLAYING_LEVEL%3==1){
            hurdel2.SetActive(true);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * While ballPurchased is 1, sets this renderer's material every frame to mats at selectedBall + 1.
 * For example, selectedBall 0 shows mats[1], and mats[0] is never chosen here.
 */
using UnityEngine;

public class shopRendereer : MonoBehaviour {

    public Material[] mats;
    int matno;
	void Start () {
        matno = PlayerPrefs.GetInt("selectedBall");
	
	}
	
	// Update is called once per frame
	void Update () {

        if (PlayerPrefs.GetInt("ballPurchased") == 1)
        {
            Debug.Log("ball"+PlayerPrefs.GetInt("selectedBall"));
            gameObject.GetComponent<Renderer>().material = mats[PlayerPrefs.GetInt("selectedBall") + 1];
        }
	}
}

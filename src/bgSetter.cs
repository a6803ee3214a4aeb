/*
 * Sets this object's sprite from BGs using the saved Mode, which is 1-based: Mode 1 picks BGs[0].
 * Mode must be between 1 and BGs.Length.
 */
using UnityEngine;

public class bgSetter : MonoBehaviour {

    public Sprite[] BGs;
	void Start () {

        gameObject.GetComponent<SpriteRenderer>().sprite = BGs[PlayerPrefs.GetInt("Mode") - 1];
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

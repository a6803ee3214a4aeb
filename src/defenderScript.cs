/*
 * Plays the defender's jump once per request: a script sets the static AnimateDedfender flag, and
 * the next Update sets the jump bool and clears the flag. Since the flag is shared, the first
 * defender to update consumes it and any others do not jump.
 */
using UnityEngine;

public class defenderScript : MonoBehaviour {

    public static bool AnimateDedfender;

    Animator anim;
    // Use this for initialization
    void Start () {
        AnimateDedfender = false;
        anim = gameObject.GetComponent<Animator>();
	
	}
	
	// Update is called once per frame
	void Update () {

        if (AnimateDedfender)
        {
            anim.SetBool("jump", true);
            AnimateDedfender = false;
        }

	}
}

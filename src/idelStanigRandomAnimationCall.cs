/*
 * Picks a random idle animation each time the object starts or is re-enabled. It clears the
 * previously chosen bool parameter, draws a new index and sets that parameter true on the
 * Animator.
 */
using UnityEngine;

public class idelStanigRandomAnimationCall : MonoBehaviour {

    public string[] animatorParameters;
    int parameterIndex;
    Animator anim;
	void Start () {

        // OnEnable runs before Start, so by Start anim is already set, and the choice OnEnable
        // just made is cleared and replaced.
        if (anim) anim.SetBool(animatorParameters[parameterIndex], false);
        // The int overload of Random.Range excludes its upper bound, so the index always lies
        // inside the array.
        parameterIndex = Random.Range(0, animatorParameters.Length);
        anim = gameObject.GetComponent<Animator>();
        anim.SetBool(animatorParameters[parameterIndex], true);

	
	}

    void OnEnable()
    {
        // anim is null only on the very first enable, so nothing is cleared then.
        if (anim) anim.SetBool(animatorParameters[parameterIndex], false);
        parameterIndex = Random.Range(0, animatorParameters.Length);
        anim = gameObject.GetComponent<Animator>();
        anim.SetBool(animatorParameters[parameterIndex], true);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

public class idelStanigRandomAnimationCall : MonoBehaviour {

    public string[] animatorParameters;
    int no;
    Animator anim;
	void Start () {

        if (anim) anim.SetBool(animatorParameters[no], false);
        no = Random.Range(0, animatorParameters.Length);
        anim = gameObject.GetComponent<Animator>();
        anim.SetBool(animatorParameters[no], true);

	
	}

    void OnEnable()
    {
        if (anim) anim.SetBool(animatorParameters[no], false);
        no = Random.Range(0, animatorParameters.Length);
        anim = gameObject.GetComponent<Animator>();
        anim.SetBool(animatorParameters[no], true);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

/// <summary>
/// Attaching this adds no behaviour, because Start and Update are both empty.
/// </summary>
public class ExplosionScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}

using UnityEngine;

public class Enabler : MonoBehaviour {


	public GameObject NextPanel;
	
	/// <summary>
	/// This is empty, so enabling the object does nothing with NextPanel.
	/// </summary>
	void OnEnable(){

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

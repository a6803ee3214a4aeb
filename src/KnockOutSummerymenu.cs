using UnityEngine;
using UnityEngine.SceneManagement;

public class KnockOutSummerymenu : MonoBehaviour {
	public GameObject Hud;

	void Awake()
	{

	}
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
		Time.timeScale = 0;
		
	}
	
	public void PlayButton()
	{
		Instantiate ( Resources.Load ( "WindWall"  ) );
	
		enabled = false;
		Time.timeScale = 1;
		
		Destroy ( gameObject.transform.parent.gameObject );
	}
}

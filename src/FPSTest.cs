using UnityEngine;

public class FPSTest : MonoBehaviour {

	private GameObject Camera;
	private UnityEngine.UI.Text addedText;

	private float updateInterval = 0.5f;

	private float accum = 0;
	private float frames = 0;
	private float timeleft;

	// Use this for initialization
	void Start () {
		Camera = GameObject.FindGameObjectWithTag("MainCamera");
		// UI is drawn only under a Canvas and with a font: the Text stands on a Canvas object under
		// the one tagged MainCamera, in the built-in font. This throws if no object has that tag.
		addedText = new GameObject ("FPS").AddComponent<Canvas> ().gameObject.AddComponent<UnityEngine.UI.Text> ();
		addedText.font = Resources.GetBuiltinResource<Font> ("Arial.ttf");
		addedText.transform.SetParent (Camera.transform, false);
		Application.targetFrameRate = 60;
		timeleft = updateInterval ;
	}
	
	// Update is called once per frame
	void Update () {
		timeleft -= Time.deltaTime ;
		// Averages the per-frame rate over 0.5 s windows, scaled by timeScale. At 60 fps and
		// timeScale 0.5 it shows 30.00.
		accum += Time.timeScale  / Time.deltaTime ;
		++frames;
		
		if(timeleft <= 0.0)
		{
			addedText.text = "FPS = " + ( accum / frames ).ToString ( "f2" );
			timeleft = updateInterval ;
			accum = 0.0f ;
			frames = 0 ;
			
		}
	}
}

/*
 * Sets the sphere's pass flag when a touch ends over this GUITexture.
 */
using UnityEngine;

public class Pass_Script : MonoBehaviour {		
	public GameObject sphere;

	void Update () {
		// Each touch overwrites the flag, so the last touch decides it. With no touches, it keeps
		// its value.
		for (int i = 0; i < Input.touchCount; ++i) {
			Touch touch = Input.touches[i];
			if(touch.phase == TouchPhase.Ended && GetComponent<GUITexture>().HitTest(touch.position)){					
				sphere.GetComponent<Sphere>().pressiPhonePassButton = true;				
			} else {					
				sphere.GetComponent<Sphere>().pressiPhonePassButton = false;
			}
		}
	}
	

}

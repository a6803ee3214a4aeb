/*
 * Hides each lock button whose "clear" + number pref equals 1. setMode stores the chosen mode,
 * then loads the "Maps" scene.
 */
using UnityEngine;
public class ModeHandler : MonoBehaviour {
    public GameObject[] ModeButtons;
    public GameObject LockButton1;
    public GameObject LockButton2;
    public GameObject LockButton3;
    // Use this for initialization
    void Start () {
		// Reads the keys "clear1" to "clear3", each mapped to one lock button.
		for (int i = 1; i <=3; i++)
		{
			if (PlayerPrefs.GetInt("clear" + i) == 1)
			{
				if (i == 1) { LockButton1.SetActive(false); }
				if (i == 2) { LockButton2.SetActive(false); }
				if (i == 3) { LockButton3.SetActive(false); }
			}
		}
	}
	public void buyMode()
	{
		Debug.Log("open in app purchases ");
	}
	// Update is called once per frame
	void Update () {
		
	}

    public void setMode (int pref)
    {
        // Saved before loading so scripts in later scenes, such as PlayerAI, can read "Mode".
        PlayerPrefs.SetInt("Mode", pref);
        Application.LoadLevelAsync("Maps");
    }
}

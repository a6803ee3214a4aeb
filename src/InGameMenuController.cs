using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

/// <summary>
/// Handles in-game buttons. Shop and pause panels freeze time by setting timeScale to 0, and hiding
/// them restores it to 1. Home and Reload load scenes.
/// </summary>
public class InGameMenuController : MonoBehaviour {
	
	public GameObject shopPanel;
	public GameObject PausePanel;
	public GameObject slider;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void ShopButton()
	{
		Time.timeScale = 0;
		shopPanel.SetActive(true);		
		Debug.Log("shop");
	}
	public void Hideshop()
	{
		Time.timeScale = 1;
		shopPanel.SetActive(false);
			
	}
	public void Pause()
	{
		// The ad manager is told about the pause only when a "UI"-tagged object is present.
		if (GameObject.FindGameObjectWithTag("UI") != null)
		{
			AdConstants.currentState = AdConstants.States.OnPause;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
		}
		// timeScale 0 halts physics and time-scaled updates until Resume or Hideshop sets it back
		// to 1.
		Time.timeScale = 0;
		PausePanel.SetActive(true);
	}
	public void Resume()
	{
		Time.timeScale = 1;
		PausePanel.SetActive(false);
		
	}
	public void Home()
	{
		Application.LoadLevelAsync("MenuScene");
	}
	public void Reload()
	{
		// Reloads the active scene by its build index.
		Application.LoadLevel(Application.loadedLevel);
	}
}

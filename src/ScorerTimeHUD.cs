/*
 * Counts match time scaled by TRANSFORM_TIME and publishes whole minutes to
 * InGameState_Script.gameTime, which Start resets to 0.
 */
using UnityEngine;

public class ScorerTimeHUD : MonoBehaviour
{
	public float timeMatch;
	public int minutes;
	public int seconds;
	public float TRANSFORM_TIME = 1;  

	private InGameState_Script inGame;
	
	// Use this for initialization
	void Start ()
	{
		InGameState_Script.gameTime = 0;
		inGame = FindObjectOfType( typeof( InGameState_Script ) ) as InGameState_Script; 
	}
	
	void Update()
	{
		timeMatch += Time.deltaTime*TRANSFORM_TIME;
		// E.g. 125.37 s gives 12537 hundredths, which is 2 minutes and 5 seconds.
		int totalHundredths = (int) (timeMatch * 100);
		minutes = totalHundredths/6000;
		seconds = (totalHundredths%6000)/100;

		InGameState_Script.gameTime=minutes;
		
	}
}

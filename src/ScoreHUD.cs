/*
 * Finds the scene's InGameState_Script once at start; LateUpdate does nothing.
 */
using UnityEngine;

public class ScoreHUD : MonoBehaviour
{
	private InGameState_Script inGame;

	// Use this for initialization
	void Start()
	{
		inGame = FindObjectOfType( typeof( InGameState_Script ) ) as InGameState_Script; 
	}

	void LateUpdate()
	{
	}
}

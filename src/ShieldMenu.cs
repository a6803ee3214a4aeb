/*
 * Holds a team name set in the inspector; Start and Update do nothing.
 */
using UnityEngine;

public class ShieldMenu : MonoBehaviour
{
	public string nameTeam;

	void Start()
	{
	}

	void Update()
	{
	}
}

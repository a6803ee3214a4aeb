// Stand-in for the ad layer (AdManager, AdController): it shows no ad and gives no reward, and
// prints what it was asked.
using UnityEngine;

public class AdManager : MonoBehaviour
{
	public void ChangeState()
	{
		Debug.Log("AdManager: " + AdConstants.currentState + " (no ad here)");
	}
}

public class AdController : MonoBehaviour
{
	public void ShowRewardedVideo()
	{
		Debug.Log("AdController: rewarded video asked (no ad here, no reward)");
	}
}

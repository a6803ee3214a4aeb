/*
 * Gates a daily challenge on time stored in PlayerPrefs. Start reads the last play date, and each
 * LateUpdate either enables the challenge button's collider once a whole day has passed or shows
 * an unlock button whose star price comes from the hours left. Playing stores the current time and
 * loads a random challenge level. subtractHours spends stars to move the stored play date back so
 * the wait ends.
 */
using System; //Needed for the DateTime class
using UnityEngine; //Access to Unity classes
using UnityEngine.SceneManagement;

public class DailyChallengeScript : MonoBehaviour
{

	public GameObject dailyChallengeButton;
	public GameObject unlockChallengeButton;
	private int starToUnlock;
	private bool challengeAccepted;
	private String stringDate;
	private String stringNextDate;
	private DateTime nextDate;
	private DateTime oldDate;
	private DateTime newDate;

	// Use this for initialization
	void Start ()
	{
		BridgeMapListener.CheckUnlockedLevel ();
		// The collider stays off until LateUpdate has compared the stored date with the current
		// time.
		dailyChallengeButton.GetComponent<BoxCollider>().enabled = false;
		dayCheck ();

		if (BridgeMapListener.currentLevelNumber > 1) {

			dailyChallengeButton.SetActive(true);
		} else {
			dailyChallengeButton.SetActive(false);
		}
	}

	
	// Update is called once per frame
	void Update ()
	{
	}

	public void dayCheck ()
	{
		stringDate = PlayerPrefs.GetString ("PlayDate", "01/01/2000 00:00:00");
		// With no stored NextDate, the fallback is one day after PlayDate.
		stringNextDate = PlayerPrefs.GetString ("NextDate", DateTime.Parse (stringDate).AddDays (1).ToString ());

		nextDate = DateTime.Parse (stringNextDate);
		oldDate = DateTime.Parse (stringDate);
	}


	public void LateUpdate ()
	{
		newDate = DateTime.Now;

		// Days counts whole days only, so 23 hours 59 minutes gives 0 and keeps the challenge
		// locked.
		if (newDate.Subtract (oldDate).Days >= 1) {
			dailyChallengeButton.GetComponent<BoxCollider>().enabled = true;
			unlockChallengeButton.SetActive (false);
		} else {
				
			TimeSpan timeLeft = nextDate.Subtract (DateTime.Now);

				
			unlockChallengeButton.SetActive (true);
			dailyChallengeButton.GetComponent<BoxCollider>().enabled = false;
		
			// Hours is only the hour component of the remaining span, so 5 hours 40 minutes left
			// gives a cost of 6 stars.
			starToUnlock = timeLeft.Hours;
			starToUnlock = starToUnlock + 1;
		}
	}

	public void playDailyChallengeButton ()
	{
		challengeAccepted = true;
		
		
		if (challengeAccepted) {
			// Stores the time captured by the latest LateUpdate, which restarts the one-day wait.
			PlayerPrefs.SetString ("PlayDate", Convert.ToString (newDate));
		}

		// With int bounds the maximum is excluded, so rand is 101 or 102.
		int rand = UnityEngine.Random.Range (101, 103);
		Debug.Log ("Random Challenges:" + rand);
		ControllerScript.CURRENT_PLAYING_LEVEL = rand;
		ControllerScript.LoadGamePlayScene ();
		Destroy (transform.root.gameObject);
	}

	public void subtractHours(){
		if (ControllerScript.getTotalStars () >= starToUnlock) {
			stringDate = PlayerPrefs.GetString ("PlayDate", "01/01/2000 00:00:00");
			
			
			// A play date set just now becomes 25 hours old, so Days is 1 and the next LateUpdate
			// unlocks the challenge.
			PlayerPrefs.SetString ("PlayDate", Convert.ToString (DateTime.Parse (stringDate).AddHours (-25)));
			
			stringDate = PlayerPrefs.GetString ("PlayDate", "01/01/2000 00:00:00");
			stringNextDate = PlayerPrefs.GetString ("NextDate", DateTime.Parse (stringDate).AddDays (1).ToString ());
			nextDate = DateTime.Parse (stringNextDate);
			oldDate = DateTime.Parse (stringDate);
			ControllerScript.updateTotalStars (ControllerScript.getTotalStars () - starToUnlock);
		}
		// The main menu's coin display is refreshed whenever it exists, whether or not stars were
		// spent.
		if (GameObject.FindGameObjectWithTag ("MenuListener") != null) {
			GameObject.FindGameObjectWithTag ("MenuListener").GetComponent<MainMenuListener>().updateCoins ();
		}
		
	}
	
}

/*
 * Drives the AI kicker's Animator through static fields, so other scripts call Play, StopAnimator
 * and ResetPlayer without a reference. Start caches the Animator and the position point and places
 * the kicker 0.1 s later. It sets Shoot at once, or in mode 1 on level 2 only after
 * GoalKeeperToutorial.endToutorial turns true. ResetPlayer raises a flag that the next Update
 * consumes. Because anim is static, the most recently started instance is the one controlled.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class PlayerAI : MonoBehaviour
{
    #region members
    public GameObject Ball1;
    public static GameObject PosiotnPoint;
    public static Animator anim;
    public static bool stop;
    private static bool reset;
    #endregion
    #region methods
    #region system
    // Use this for initialization
    void Start()
    {
		anim = gameObject.GetComponent<Animator>();
        StateMachineScript.stop = false;
        PosiotnPoint = GameObject.Find("PlayerPositionpoint");
		// Invoke finds setPosition by its name string, so renaming the method breaks this call
		// without a compile error.
		Invoke("setPosition", 0.1f);

		
		if(PlayerPrefs.GetInt("Mode")==1)
		{
			if (ControllerScript.CURRENT_PLAYING_LEVEL == 2)
				StartCoroutine("Wait");
			else
				anim.SetBool("Shoot", true);
		}
		else
			anim.SetBool("Shoot", true);
		
		Ball1 = GameObject.FindGameObjectWithTag("Ball");
	}
	IEnumerator Wait()
	{
		// Polls once per frame until the tutorial ends, then starts the shot.
		while(!GoalKeeperToutorial.endToutorial)
		{
			yield return null;
			Debug.Log("waiting"+GoalKeeperToutorial.endToutorial);
		}
		anim.SetBool("Shoot", true);
			
	}
	private void setPosition()
	{
        transform.position = PosiotnPoint.transform.position;
        transform.rotation = GameObject.Find("Ball_parent_AI").transform.rotation;
	}
    // Update is called once per frame
    void Update()
    {
        // Consumes the flag set by ResetPlayer. It repositions the kicker, faces the Ball found in
        // Start and sets Shoot to true whatever the scene.
        if (reset)
        {
            transform.position = PosiotnPoint.transform.position;
            transform.LookAt(Ball1.transform);
            reset = false;
            anim.SetBool("Shoot", true);
        }
    }
    #endregion
    public static void Play()
    {
        anim.enabled = true;
        anim.SetBool("Shoot", false);
    }
    public static void StopAnimator()
    {
        anim.enabled = false;
    }
    public static void ResetPlayer()
    {
        reset = true;
        // Only "1.Shoot" and "3.GoalKeeper" change animator or state-machine values here. In
        // "3.GoalKeeper" the false set here is followed by Update setting Shoot to true on the
        // next frame.
        if (SceneManager.GetActiveScene().name == "1.Shoot")
        {
            anim.SetBool("Shoot", true);
            StateMachineScript.stop = false;
        }
        if (SceneManager.GetActiveScene().name == "3.GoalKeeper")
        {
            anim.SetBool("Shoot", false);
            StateMachineScript.CallShoot = false;
        }
    }
    #endregion
}

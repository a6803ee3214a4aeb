using UnityEngine;
/// <summary>
/// Removes a lock overlay when its item is unlocked. The grandparent's name picks the category, and
/// the parent's name is the key passed to ControllerScript's status getters. A status of 1 destroys
/// this lock object.
/// </summary>
public class LockManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		string name = this.transform.parent.parent.name;
		
		// The first matching keyword wins. A name matching none of them leaves the lock in place.
		if (name.Contains("Football"))
		{
			FootballLockManager();
			Debug.Log("Called the football lock manager");
		}else if(name.Contains("Goal")){
			GoalNetLockManager();
			Debug.Log("Called the Goalnet lock manager");
		}else if(name.Contains("Grass")){
			GrassLockManager();
			Debug.Log("Called the Grass lock manager");
		}
	}
	
	void FootballLockManager()
	{
		string name = this.transform.parent.name;
		
		Debug.Log("Lock Of Football :" + name +"  is : " + ControllerScript.GetFootballStatus(name));
		
		// Any status other than 1 keeps the lock.
		if (ControllerScript.GetFootballStatus(name) == 1)
		{				
			Destroy(this.gameObject);
		}
	}
	
	void GoalNetLockManager()
	{
		string name = this.transform.parent.name;
		
		Debug.Log("Lock Of Goalnet of :" + name + " is: " + ControllerScript.GetGoalNetStatus(name));	
		
		if (ControllerScript.GetGoalNetStatus(name) == 1)
		{				
			Destroy(this.gameObject);
		}
		
	}
	
	void GrassLockManager()
	{
		string name = this.transform.parent.name;
		
		if (ControllerScript.GetGrassStatus(name) == 1)
		{				
			Destroy(this.gameObject);
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}

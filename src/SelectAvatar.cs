/*
 * Runs the two-step avatar picker. First the player chooses their own character from the set
 * matching the saved "Boy" or "Girl" flag. Next saves that choice as "selectedPlayer", shows the
 * opposite set and swaps the flags. ChangeCharector then acts on the mate set, and Next2 saves the
 * result as "SelectedMate". isMale records the player's gender for CharacterInstantiationScript.
 */
using UnityEngine;
using UnityEngine.UI;


public class SelectAvatar : MonoBehaviour {
	public GameObject[] boys ;
	public GameObject[] girls ;
	/// <summary>
	/// Holds the 1-based number passed to ChangeCharector. It is reset to 0 on enable and in Next,
	/// so saving without a change stores 0.
	/// </summary>
	private int index ;
	public Text HeaderText ; 
	public GameObject backButton;
	public GameObject nextButton;
	public GameObject StoryPanel;

	public  Transform myTransform;

	void OnEnable() {
		index = 0;
		// The loop uses boys.Length for both arrays, so girls must have at least as many entries
		// as boys.
		for(int i=0;i<boys.Length;i++ )
		{
			boys[i].transform.position = myTransform.position;
			girls[i].transform.position = myTransform.position;
		}
			for(int i=0;i<boys.Length;i++ )
			{
				boys[i].SetActive(false);
				girls[i].SetActive(false);
			}
		
		// Only the first character of the flagged set is shown. Both are shown if both flags are
		// 1.
		if (PlayerPrefs.GetInt("Boy")== 1)
		{
			boys[0].SetActive(true);
		}
		if (PlayerPrefs.GetInt("Girl")== 1)
		{
			girls[0].SetActive(true);
		}
	}
	
	// Use this for initialization
	void Start () 
		{
		HeaderText.text = "Select Your Avatar";

			if (PlayerPrefs.GetInt("Boy")== 1)
		{
			index = 0;
			boys[index].SetActive(true);

		}
			if (PlayerPrefs.GetInt("Girl")== 1)
		{
			index =  0;
			girls[index].SetActive(true);
			
		}


		}

	void OnDisable()
	{

	}
	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// no is 1-based, so for example 3 shows boys[2]. A value of 0 or above the array length
	/// throws.
	/// </summary>
	public void ChangeCharector(int no )
		{
		
		{
		index = no;
		
		
		
		
		if (PlayerPrefs.GetInt("Boy")== 1)
					{


						for(int i=0;i<boys.Length;i++ )
						{
			
							boys[i].SetActive(false);
			

						}
						boys[no-1].SetActive(true);
					}
					if (PlayerPrefs.GetInt("Girl")== 1)
					{
						for(int i=0;i<girls.Length;i++ )
						{
							girls[i].SetActive(false);
						}
						girls[no-1].SetActive(true);
					}
		
		
		}
		
		
		}
	public void Next() {
		backButton.SetActive(false);
		nextButton.SetActive(true);
				
		// Saved before the flags are swapped below, so it always refers to the player's own pick.
		PlayerPrefs.SetInt("selectedPlayer", index);
		if (PlayerPrefs.GetInt("Boy")== 1)
		{
			for(int i=0;i<boys.Length;i++ )
			{
				boys[i].SetActive(false);
			}
			HeaderText.text = "Select Your Mate";
			index =  0;

			
			
			
			girls[index].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Girl")== 1)
		{
			Debug.Log ("I am a girl.");
			for(int i=0;i<girls.Length;i++ )
			{
				girls[i].SetActive(false);
			}
			HeaderText.text = "Select Your Mate";
			index =  0;
			boys[index].SetActive(true);
		}
		// Reads the Girl flag from before the swap, so a girl player gets isMale 0 and Boy 1,
		// which lets later ChangeCharector calls browse the boys as mates.
		if (PlayerPrefs.GetInt("Girl")== 1)
		{
			PlayerPrefs.SetInt("Boy", 1);
			PlayerPrefs.SetInt("Girl", 0);
			PlayerPrefs.SetInt("isMale",0);
		}else{
			PlayerPrefs.SetInt("Girl", 1);
			PlayerPrefs.SetInt("Boy", 0);
			PlayerPrefs.SetInt("isMale",1);
		}
		Debug.Log("Player : "+PlayerPrefs.GetInt("selectedPlayer"));
	}
	public void Next2() {
		// Stores the mate number picked after Next, or 0 if ChangeCharector was not called again.
		PlayerPrefs.SetInt("SelectedMate", index);
		Debug.Log("Mate : "+PlayerPrefs.GetInt("SelectedMate"));

	}
}

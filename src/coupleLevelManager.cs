/*
 * Sets up a play scene from saved preferences. It instantiates the level prefab for the saved Mode
 * and, depending on the scene name, the kicker or goalkeeper character for the saved gender and
 * selection. It also drives a two-step tutorial: in Mode 1 level 1, the first goal destroys the
 * first tutorial object, and spawn adds the second two seconds later; once a second goal is
 * scored, that one is destroyed. Other scripts can set the static StartToutorial flag to request
 * the first tutorial, and Update consumes it on its next frame.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class coupleLevelManager : MonoBehaviour {

    public GameObject[] Levels;
    public GameObject[] playerMale;
    public GameObject[] playerfemale;

    int ModePref;

    bool check;
//===============================================//
    public GameObject toutorial;
    public GameObject toutorial1;
    public GameObject canvas;
    public static bool StartToutorial=false;

    public GameObject startBar;
    public Text SwipeText;
    public GameObject toutorialImage;
    IEnumerator spawn()
    {
       
        // StartCoroutine runs up to the first yield at once, so check is already true on the next
        // frame and Update cannot start a second coroutine.
        check = true;
        yield return new WaitForSeconds(2);
        // The field now holds the second tutorial's clone, so the later Destroy in Update targets
        // it.
        toutorial = Instantiate(toutorial1);
        toutorial.transform.parent = canvas.transform;
    }

    public void startToutorial()
    {
        SwipeText.text = "Swipe now";
        // The clone is stored back into the same field, so a later call clones the previous clone,
        // not the original.
        toutorial = Instantiate(toutorial);
        toutorial.transform.parent = canvas.transform;
    }


    //=============================================//
	void Start () {

        // Mode is 1-based here: Mode 2 instantiates Levels[1].
        ModePref = PlayerPrefs.GetInt("Mode");

        if (ModePref==1)
        {
            // In Mode 1, level 1 hides startBar, level 2 shows the tutorial image, and other
            // levels hide it.
            if (ControllerScript.CURRENT_PLAYING_LEVEL == 1)
            {
                startBar.SetActive(false);
            }

            else if(ControllerScript.CURRENT_PLAYING_LEVEL == 2){
                toutorialImage.SetActive(true);  
            }
            else
            {
                toutorialImage.SetActive(false);
            }
        }
        else
        {
            toutorialImage.SetActive(false);
        }
	    



        // Instantiates at most one level, the one at index Mode - 1; a Mode outside
        // 1..Levels.Length instantiates none.
        for (int i = 0; i < Levels.Length; i++)
        {
            if (i == ModePref-1)
            {
                   Instantiate (Levels[i]);
            }

        }

        // In the shooting scene, isMale == 1 picks from playerMale and anything else from
        // playerfemale, indexed by selectedPlayer - 1.
        if (Application.loadedLevelName.Equals("1.Shoot"))
        {

            for (int i = 0; i < playerMale.Length; i++)
            {
                if (PlayerPrefs.GetInt("isMale") == 1)
                {
                    if (i == PlayerPrefs.GetInt("selectedPlayer")-1)
                        {
                            Instantiate (playerMale[i]);
                        }

                    
                }
                 else
                {
                        if (i == PlayerPrefs.GetInt("selectedPlayer")-1)
                            {
                                Instantiate (playerfemale[i]);
                            }

                }
            }
            }
        // In the goalkeeper scene the test is inverted: isMale == 0 picks playerMale, otherwise
        // playerfemale, indexed by SelectedMate - 1. Both loops run to playerMale.Length, so
        // playerfemale needs at least as many entries.
        if (Application.loadedLevelName.Equals("3.GoalKeeper"))
        {


            for (int i = 0; i < playerMale.Length; i++)
            {
                if (PlayerPrefs.GetInt("isMale") == 0)
                {
                        if (i == PlayerPrefs.GetInt("SelectedMate") - 1)
                        {
                            Instantiate(playerMale[i]);
                        }
                    

                }

                else
                {
                        if (i == PlayerPrefs.GetInt("SelectedMate")-1)
                        {
                            Instantiate(playerfemale[i]);
                        }
                 
                }
            }

            }
	
	}
	
	// Update is called once per frame
	void Update () {

        // Clearing the flag first means one request produces one tutorial.
        if (StartToutorial)
        {
            StartToutorial = false;
            startToutorial();
        }

        if (!check)
        {


            // GameManager.instance must exist by the time Update runs, since Goals is read from it
            // every frame.
            if (ModePref == 1 && ControllerScript.CURRENT_PLAYING_LEVEL == 1 && GameManager.instance.Goals > 0)
            {
                Destroy(toutorial.gameObject);
                StartCoroutine(spawn());

            }
        }

        else  if (ControllerScript.CURRENT_PLAYING_LEVEL == 1 && GameManager.instance.Goals>1)
        {
            Destroy(toutorial);
        }
	}
}

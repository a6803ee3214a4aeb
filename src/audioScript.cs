/*
 * Keeps one music object alive across scenes and picks its looping clip from the scene name and
 * the saved Mode. Start runs once and assigns a clip only if none is set yet; OnLevelWasLoaded
 * reassigns the clip on every later scene load. A saved music value of 0 means music is on; any
 * other value leaves the current clip unchanged.
 */
using UnityEngine;

public class audioScript : MonoBehaviour {

    public AudioClip MenuSound;
    public AudioClip street;
    public AudioClip Beach;
    public AudioClip Stadium;
    public AudioClip snow;
    public GameObject Sound;
    public GameObject Music;






    void Start()
    {
        // The object survives scene changes, which is why OnLevelWasLoaded below fires for later
        // scenes.
        DontDestroyOnLoad(transform.gameObject);
       
        if (PlayerPrefs.GetInt("music") == 0)
        {
            // An existing clip means music was already chosen, so it is not replaced at start.
            if (!Music.GetComponent<AudioSource>().clip)
            {
                playmusic();

            }
          
        }



    }


    void OnLevelWasLoaded(int level)
    {
        playmusic();
    }

    /// <summary>
    /// Sets only clip and loop; it never calls Play.
    /// </summary>
    void playmusic()
    {


        if (PlayerPrefs.GetInt("music") == 0)
        {

            // MenuScene and Maps both use MenuSound.
            if (Application.loadedLevelName.Equals("MenuScene"))
            {
                Debug.Log("play");
                Music.GetComponent<AudioSource>().clip = MenuSound;
                Music.GetComponent<AudioSource>().loop = true;
            }

            if (Application.loadedLevelName.Equals("Maps"))
            {

                Music.GetComponent<AudioSource>().clip = MenuSound;
                Music.GetComponent<AudioSource>().loop = true;
            }
            // Game scenes use the clip for the saved Mode: 1 street, 2 Beach, 3 snow, 4 Stadium.
            // Any other Mode leaves the previous clip in place.
            if (Application.loadedLevelName.Equals("1.Shoot") || Application.loadedLevelName.Equals("3.GoalKeeper"))
            {

                if (PlayerPrefs.GetInt("Mode") == 1)
                {
                    Music.GetComponent<AudioSource>().clip = street;
                    Music.GetComponent<AudioSource>().loop = true;
                }
                if (PlayerPrefs.GetInt("Mode") == 2)
                {
                    Music.GetComponent<AudioSource>().clip = Beach;
                    Music.GetComponent<AudioSource>().loop = true;
                }
                if (PlayerPrefs.GetInt("Mode") == 3)
                {
                    Music.GetComponent<AudioSource>().clip = snow;
                    Music.GetComponent<AudioSource>().loop = true;
                }
                if (PlayerPrefs.GetInt("Mode") == 4)
                {

                    Music.GetComponent<AudioSource>().clip = Stadium;
                    Music.GetComponent<AudioSource>().loop = true;
                }

            }

        }


    }

    // Update is called once per frame
    void Update()
    {



    }
}

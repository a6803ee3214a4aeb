/*
 * Applies the saved audio settings every frame to the objects tagged Music and Sound, which are
 * found once in Start. A saved value of 1 disables that AudioSource. Any other value, including an
 * unset 0, enables it at volume 0.75, so changed settings take effect without reloading.
 */
using UnityEngine;

public class soundandMusicController : MonoBehaviour {

    GameObject sound;
    GameObject music;
	void Start () {

        sound = GameObject.FindGameObjectWithTag("Sound");
        music = GameObject.FindGameObjectWithTag("Music");

	
	}
	
	// Update is called once per frame
	void Update () {
	
        if(PlayerPrefs.GetInt("music")==1)
        {
            music.GetComponent<AudioSource>().enabled = false;
        }

        else

        {
            music.GetComponent<AudioSource>().enabled = true;
            music.GetComponent<AudioSource>().volume = 0.75f;
        }


        if (PlayerPrefs.GetInt("sound") == 1)
        {
            sound.GetComponent<AudioSource>().enabled = false;
        }

        else
        {
            sound.GetComponent<AudioSource>().enabled = true;
            sound.GetComponent<AudioSource>().volume = 0.75f;
        }
	
	}
}

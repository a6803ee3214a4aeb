/*
 * Each frame shows either the Male or the female objects according to the saved Boy and Girl
 * flags. When both flags are 1, the Girl check runs last and wins; when neither is set, nothing
 * changes.
 */
using UnityEngine;

public class spriteHandler : MonoBehaviour {

    public GameObject[] Male;
    public GameObject[] female;


    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (PlayerPrefs.GetInt("Boy") == 1)
        {
            Debug.Log("Boysd");
            for (int i = 0; i < Male.Length; i++)
            {

                Male[i].SetActive(true);

                female[i].SetActive(false);

            }

        }

        if (PlayerPrefs.GetInt("Girl") == 1)
        {
            Debug.Log("girls");
            // Both loops index female by Male's length, so female must be at least as long as
            // Male.
            for (int i = 0; i < Male.Length; i++)
            {

                Male[i].SetActive(false);

                female[i].SetActive(true);

            }
        }
	
	}
}

/*
 * Each frame while mainmenu is active, switches every turnOn object on and turnoff off; once
 * mainmenu is inactive it changes nothing.
 */
using UnityEngine;

public class activate : MonoBehaviour {

    public GameObject[] turnOn;
    public GameObject turnoff;
    public GameObject mainmenu;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Because this repeats every frame, anything that switches these objects back is
        // overridden while mainmenu stays active.
        if (mainmenu.activeSelf)
        {
            for (int i = 0; i < turnOn.Length; i++)
            {
                turnOn[i].SetActive(true);
            }

            turnoff.SetActive(false);

        }
    }
}

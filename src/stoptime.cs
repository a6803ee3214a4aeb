/*
 * Pauses the game by holding timeScale at 0 every frame while enabled, and restores normal speed 1
 * when disabled.
 */
using UnityEngine;

public class stoptime : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
    }
    
    // Update is called once per frame
    void Update()
    {
        Time.timeScale = 0;
    }

    void OnDisable()
    {
        Time.timeScale = 1;
    }

}

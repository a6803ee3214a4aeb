/*
 * Forces normal game speed by setting timeScale to 1 every frame while enabled.
 */
using UnityEngine;

public class tim : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
    
    }
    
    // Update is called once per frame
    void Update()
    {
        Time.timeScale = 1;
    }
}

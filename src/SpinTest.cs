using UnityEngine;

public class SpinTest : MonoBehaviour
{

    /// <summary>
    /// Public with SerializeField, so the Inspector shows the last prize won.
    /// </summary>
    [SerializeField] public GameObject rewardedObject;

    public void ShowReward(GameObject reward)
    {
        rewardedObject = reward;
        // Runs after the assignment, so a null reward is stored first and then throws here.
        Debug.Log($"Rewarded with object : {reward.name}");
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

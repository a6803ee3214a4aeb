/*
 * Declares native game-service functions and public static entry points for submitting scores,
 * unlocking achievements and showing leaderboards and achievements. The extern functions are
 * resolved from the app's own binary rather than from a separate library. The public static
 * methods need no instance, so any script can call them without a reference to this component.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using UnityEngine.SocialPlatforms;

public class GameCenterManagerScript : MonoBehaviour
{

    /// <summary>
    /// The "__Internal" name makes the runtime bind these functions to code linked statically into
    /// the player, as on iOS.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void _authenticateLocalPlayer();

    [DllImport("__Internal")]
    private static extern void _submitScoreToLeaderBoard(string leaderboard_id, int score);

    [DllImport("__Internal")]
    private static extern void _unlockAchievement(string achievement_id);

    [DllImport("__Internal")]
    private static extern void _displayAchievements();

    [DllImport("__Internal")]
    private static extern void _displayLeaderBoard(string leaderBoard_id);

    void Awake()
    {

    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The leaderboard id is passed through as given, together with the integer score.
    /// </summary>
    public static void SubmitScoreToLeaderBoard(string leaderboard_id, int score)
    {

    }

    public static void UnlockAchievement(string achievement_id)
    {

       


    }

    public static void DisplayLeaderBoard(string id)
    {
     

    }

    public static void DisplayAchievements()
    {

    }

}

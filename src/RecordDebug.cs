/*
 * Replays a recorded shot: it restores the ball's recorded start position and resets the demo
 * shooter, then after one second moves the camera and starts the ball and goalkeeper replays
 * together.
 */
using UnityEngine;
using System.Collections;

public class RecordDebug : MonoBehaviour {

    public void Replay()
    {
        Shoot.share.BallPositionX = ShootRecord.share.posBallReplay.x;
        Shoot.share.BallPositionZ = ShootRecord.share.posBallReplay.z;

        DemoShoot.share.Reset(false);

        StartCoroutine(_Replay());
    }

	IEnumerator _Replay()
	{
		yield return new WaitForSeconds (1);

            CameraManager.share.MoveCameraWhenShoot();


        ShootRecord.share.shouldReplay = true;
        GoalKeeperRecord.share.Replay();
        
    }

    /// <summary>
    /// Clearing the flag and stopping the goalkeeper undoes both halves started by _Replay.
    /// </summary>
    public void StopReplay()
    {
        ShootRecord.share.shouldReplay = false;
        GoalKeeperRecord.share.StopReplay();
    }
}

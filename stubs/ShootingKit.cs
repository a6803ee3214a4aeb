// Stand-in for the shooting and physics kit that src/ calls (GoalDetermine, ShootAI,
// GoalKeeperLevel, Shoot, ShootRecord, DemoShoot, CameraManager, GoalKeeperRecord, BallNewScript,
// SimpleTouchPad, Sphere, InGameState_Script): plain state, no physics; the host gives each
// ball's verdict through GoalDetermine.EventFinishShoot.
using UnityEngine;

public class GoalDetermine : MonoBehaviour
{
	public static GoalEvent EventFinishShoot;
}

public class ShootAI : MonoBehaviour
{
	public static ShootAI shareAI;
	void Awake() { shareAI = this; }
	public void reset(float x, float z) { Debug.Log("ShootAI: ball reset to " + x + ", " + z); }
	public void shoot() { Debug.Log("ShootAI: shoots"); }
}

public class GoalKeeperLevel : MonoBehaviour
{
	public static GoalKeeperLevel share;
	public int _level;
	void Awake() { share = this; }
	public void setLevel(int level) { _level = level; }
}

public class Shoot : MonoBehaviour
{
	public static Shoot share;
	public float BallPositionX, BallPositionZ;
	void Awake() { share = this; }
}

public class ShootRecord : MonoBehaviour
{
	public static ShootRecord share;
	public Vector3 posBallReplay;
	bool replay;
	public bool shouldReplay { get { return replay; } set { replay = value; Debug.Log("ShootRecord: shot replay " + (value ? "on" : "off")); } }
	void Awake() { share = this; }
}

public class DemoShoot : MonoBehaviour
{
	public static DemoShoot share;
	void Awake() { share = this; }
	public void Reset(bool isShoot) { Debug.Log("DemoShoot: ball reset at " + Shoot.share.BallPositionX + ", " + Shoot.share.BallPositionZ); }
}

public class CameraManager : MonoBehaviour
{
	public static CameraManager share;
	void Awake() { share = this; }
	public void MoveCameraWhenShoot() { Debug.Log("CameraManager: follows the shot"); }
}

public class GoalKeeperRecord : MonoBehaviour
{
	public static GoalKeeperRecord share;
	public bool replaying;
	void Awake() { share = this; }
	public void Replay() { replaying = true; Debug.Log("GoalKeeperRecord: keeper replay on"); }
	public void StopReplay() { replaying = false; Debug.Log("GoalKeeperRecord: keeper replay off"); }
}

public class BallNewScript : MonoBehaviour
{
	public static float angle;
}

/// <summary>The direction of the last drag, on the frame it ends.</summary>
public class SimpleTouchPad : MonoBehaviour
{
	Vector2 start, direction;

	void Update()
	{
		direction = Vector2.zero;
		if (Input.GetMouseButtonDown(0)) start = Input.mousePosition;
		if (Input.GetMouseButtonUp(0)) direction = ((Vector2)Input.mousePosition - start).normalized;
	}

	public Vector2 GetDirection() { return direction; }
}

public class Sphere : MonoBehaviour
{
	bool pass;
	public bool pressiPhonePassButton { get { return pass; } set { if (pass != value) Debug.Log("Sphere: pass button " + (value ? "pressed" : "released")); pass = value; } }
}

public class InGameState_Script : MonoBehaviour
{
	static int time;
	public static int gameTime { get { return time; } set { if (time != value) Debug.Log("InGameState_Script: game time " + value + " min"); time = value; } }
}

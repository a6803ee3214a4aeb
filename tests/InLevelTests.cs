/*
 * Drives the in-level scenes through HostTest's Do commands and checks the objects they leave:
 * wind forces, street traffic, hurdles and targets per level, the ShootWall pieces, goalkeeper
 * control and replay. Play builds a profile, picks mode 1, sets the wind and loads the gameplay
 * scene for a chosen level before starting play. ShootWall instead enters test mode from the main
 * menu and plays past both summary menus. Tests that loop over levels call Restart between rounds,
 * before the next Play.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class InLevelTests : HostTest
{
	void Profile()
	{
		// Picks the boy avatar, steps SelectAvatar through both Next handlers and returns to the
		// main menu; Play and ShootWall both run this first.
		Do("send MainMenuHandler BtnController boy", "send SelectAvatar Next", "send SelectAvatar Next2", "send MainMenuHandler BtnController mainMenu");
	}

	/// <summary>Plays level n of mode 1 as the map does, with the given wind.</summary>
	void Play(int level, float wind)
	{
		Profile();
		// The wind is set before the scene loads, and J20 shows the level then uses it for both
		// the arrow and the ball force.
		Do("send MainMenuHandler BtnController story", "send ModeHandler setMode 1", "run 0.1", "wind " + wind);
		// Sets the level directly instead of tapping the map, then LoadGamePlayScene opens the
		// scene for it.
		ControllerScript.CURRENT_PLAYING_LEVEL = level;
		ControllerScript.LoadGamePlayScene();
		// The 2 s run comes before StartGameplay, as in LevelTests.Play after a level is tapped.
		Do("run 2", "send GameManager StartGameplay");
	}

	/// <summary>MainMenuListener's test mode, with both summaries played away.</summary>
	void ShootWall()
	{
		Profile();
		// Test mode opens at time scale 0, as J13 shows; the assert below confirms that both
		// PlayButton calls bring it back to 1.
		Do("send MenuListener TestButtonClicked", "run 0.1", "send KnockOutSummerymenu PlayButton", "send ClockSummaryMenu PlayButton", "run 0.1");
		Assert.Equal(1f, Time.timeScale);
	}

	static GameObject Find(string name) { return GameObject.Find(name); }
	static T Get<T>(string name) { return Find(name).GetComponent<T>(); }
	/// <summary>
	/// GameObject.Find returns one object, while this gathers every live object with exactly this
	/// name, so clone counts such as Car(Clone) can be asserted.
	/// </summary>
	static GameObject[] All(string name) { return Engine.Live().Where(g => g.name == name).ToArray(); }

	[Fact]
	public void J20_WindLevelPushesTheBallBothWaysAndWindWallTwiceAsHard()
	{
		// A wind of 3 and one of -2 cover both directions: a negative wind turns the arrow to a
		// yaw of 180 degrees and a positive one leaves it at 0.
		foreach (var angle in new[] { 3f, -2f })
		{
			Play(5, angle);
			Assert.Equal(angle < 0 ? 180 : 0, System.Math.Round(Find("WindArrow").transform.rotation.eulerAngles.y));
			var ball = Get<ConstantForce>("Ball");
			Do("send WallTrigger OnTriggerEnter Ball");
			// Entering the wall trigger sets the ball's force to the wind along x, so wind 3 gives
			// (3, 0, 0), and leaving the trigger sets it back to zero.
			Assert.Equal(new Vector3(angle, 0, 0), ball.force);
			Do("send WallTrigger OnTriggerExit Ball");
			Assert.Equal(Vector3.zero, ball.force);
			Restart();
		}
		ShootWall();
		// In ShootWall a wind of 1.5 on WindWall(Clone) switches the ConstantForce on with x force
		// 3, twice the wind.
		Do("wind 1.5", "send WindWall(Clone) OnTriggerEnter BallDisable");
		var disabled = Get<ConstantForce>("BallDisable");
		Assert.True(disabled.enabled);
		Assert.Equal(new Vector3(3, 0, 0), disabled.force);
	}

	[Fact]
	public void NoWindLevelHidesTheIndicatorAndNeverPushes()
	{
		// Level 1 is given wind 4, yet the indicator is gone and the trigger leaves the force at
		// zero, so this level ignores the wind value.
		Play(1, 4);
		Assert.Null(Find("WindDirection"));
		var ball = Get<ConstantForce>("Ball");
		Do("send WallTrigger OnTriggerEnter Ball");
		Assert.Equal(Vector3.zero, ball.force);
	}

	[Fact]
	public void J21_StreetTrafficEvery3sTargetsAndHurdles()
	{
		Play(6, 0);
		// No car exists right after Play; the first spawn comes after 3 s, hence the 3.1 s run.
		Assert.Empty(All("Car(Clone)"));
		Do("run 3.1");
		foreach (var kind in new[] { "Car", "Truck", "Drum" })
		{
			var thing = Find(kind + "(Clone)").transform.position;
			var points = new[] { Find(kind + "SpawnPoint1"), Find(kind + "SpawnPoint2") }.Select(p => p.transform.position);
			// A drum must share a spawn point's x and lie at a smaller z; a car or truck must
			// share its z and lie at a larger x. Each must satisfy this for one of its two spawn
			// points.
			Assert.Contains(points, p => kind == "Drum" ? p.x == thing.x && thing.z < p.z : p.z == thing.z && thing.x > p.x);
		}
		Do("run 3");
		// Another 3 s, 6.1 s in all, gives a second car.
		Assert.Equal(2, All("Car(Clone)").Length);
		// Two triggers are fed a car and one a drum, and afterwards one car, one drum and both
		// trucks remain.
		Do("send TruckDestroy OnTriggerEnter Car(Clone)", "send CarDestroy OnTriggerEnter Car(Clone)", "send DrumDestroy OnTriggerEnter Drum(Clone)");
		Assert.Single(All("Car(Clone)"));
		Assert.Single(All("Drum(Clone)"));
		Assert.Equal(2, All("Truck(Clone)").Length);

		var target = Find("Target_1000").transform;
		Assert.Equal("target_1", target.GetComponent<SpriteRenderer>().sprite.name);
		// The target's height must lie between 1.27 and 1.69 and its x scale between 0.18 and
		// 0.36; the next check shows it keeps moving along x.
		Assert.InRange(target.position.y, 1.27f, 1.69f);
		Assert.InRange(target.localScale.x, 0.18f, 0.36f);
		var x = target.position.x;
		Do("run 0.1");
		Assert.NotEqual(x, target.position.x);
		Assert.True(Find("Hurdle1") && !Find("Hurdle2"));
		var idle = Engine.Live().First(g => g.GetComponent<idelStanigRandomAnimationCall>() != null).GetComponent<Animator>();
		// Some bool whose name starts with idle must be true on the Animator beside
		// idelStanigRandomAnimationCall.
		Assert.Contains(idle.bools, b => b.Key.StartsWith("idle") && b.Value);
	}

	[Fact]
	public void HurdlesAndTargetsFollowTheLevelNumber()
	{
		// Each tuple is a level, whether Hurdle2 is present, and the count of
		// InstantiateTarget1000 objects: levels 3 and 4 have both hurdles, level 5 only one, and
		// level 9 has both plus four targets.
		foreach (var (level, second, targets) in new[] { (3, true, 0), (4, true, 0), (5, false, 0), (9, true, 4) })
		{
			Play(level, 0);
			Assert.True(Find("Hurdle1"));
			Assert.Equal(second, (bool)Find("Hurdle2"));
			Assert.Equal(targets, Engine.Live().Count(g => g.GetComponent<InstantiateTarget1000>() != null));
			Restart();
		}
		Play(9, 0);
		// Assert.Equal on sequences checks order too, so the four targets must appear in exactly
		// this order in Engine.Live.
		Assert.Equal(new[] { "Target_1000", "Target_1500", "Target_2500", "Target_00" }, Engine.Live().Where(g => g.GetComponent<InstantiateTarget1000>() != null).Select(g => g.name));
	}

	[Fact]
	public void ShootWallPiecesDoWhatTheirCodeSays()
	{
		ShootWall();
		Assert.Null(Find("GoalKeeper"));
		Assert.Equal("Shield_", Get<SpriteRenderer>("Shield").sprite.name);
		// The pitch's texture name must be the stands' texture name with g in front, and the sky's
		// x and y scale must be 1920/108, about 17.78.
		Assert.Equal("g" + Get<Renderer>("Stands").material.mainTexture.name, Get<Renderer>("Pitch").material.mainTexture.name);
		Assert.Equal(new Vector3(1920 / 108f, 1920 / 108f, 1), Find("Sky").transform.localScale);

		// Two collisions and one direct call start three clips; after 2 s the keeper and Defender1
		// are back on their rest clips.
		Do("send DefenderKeeper OnCollisionEnter BallDisable", "send Defender1 OnCollisionEnter BallDisable", "send DefenderWalker playJumpBackAnimation");
		Assert.Equal("goalkeeper_get_ball_front", Get<Animation>("DefenderKeeper").playing);
		Assert.Equal("jump_backwards", Get<Animation>("DefenderWalker").playing);
		Do("run 2");
		Assert.Equal("goalkeeper_rest", Get<Animation>("DefenderKeeper").playing);
		Assert.Equal("rest", Get<Animation>("Defender1").playing);
		// Setting the static AnimateDedfender makes Defender1's Animator turn jump on within the
		// next 0.1 s.
		defenderScript.AnimateDedfender = true;
		Do("run 0.1");
		Assert.True(Get<Animator>("Defender1").GetBool("jump"));

		var camera = Find("AdCamera").transform;
		// A 100-pixel vertical drag turns AdCamera to a yaw of 5 degrees, and dragging back by 100
		// returns it to 0.
		Do("drag 0 0 0 100", "run 0.1");
		Assert.Equal(5, System.Math.Round(camera.rotation.eulerAngles.y));
		Do("drag 0 0 0 -100", "run 0.1");
		Assert.Equal(0, System.Math.Round(camera.rotation.eulerAngles.y));

		// A drag 100 pixels to the left logs a clamp of 70 and gives the ball a force of -70 in x
		// and +70 in y.
		var output = Do("drag 300 100 200 100", "run 0.02");
		Assert.Contains("clamped force:70", output);
		Assert.Equal(new Vector3(-70, 70, 0), Get<ConstantForce>("BallDisable").force);

		var sphere = Get<Sphere>("Sphere");
		// A touch at (50, 50) sets pressiPhonePassButton and a touch at (500, 50) clears it, so
		// the flag follows where the touch lands.
		Do("touch 50 50", "run 0.02");
		Assert.True(sphere.pressiPhonePassButton);
		Do("touch 500 50", "run 0.02");
		Assert.False(sphere.pressiPhonePassButton);

		// One minute of run time logs game time 1 min and ScorerTimeHUD counts 1 minute; the FPS
		// label then reads 50.00 while targetFrameRate is 60.
		Assert.Contains("InGameState_Script: game time 1 min", Do("run 60"));
		Assert.Equal(1, Get<ScorerTimeHUD>("ScorerTimeHUD").minutes);
		Assert.Equal("FPS = 50.00", Get<UnityEngine.UI.Text>("FPS").text);
		Assert.Equal(60, Application.targetFrameRate);
	}

	[Fact]
	public void GoalkeeperControlStaysOnlyInTheGoalkeeperScene()
	{
		Play(1, 0);
		// Only the goalkeeper level 2 has GKControlScript; level 1 has none.
		Assert.Null(Find("GKControlScript"));
		Restart();
		Play(2, 0);
		Assert.NotNull(Find("GKControlScript"));
	}

	[Fact]
	public void J22_ReplayPutsTheRecordedBallBackAndStartsBothReplays()
	{
		ShootWall();
		// Replay at once puts the ball at the recorded 1.5, -20 and leaves shouldReplay false.
		// After more than 1 s the camera follows the shot and both replays are on, and StopReplay
		// turns both off.
		var output = Do("send RecordDebug Replay");
		Assert.Equal(1.5f, Shoot.share.BallPositionX);
		Assert.Equal(-20f, Shoot.share.BallPositionZ);
		Assert.Contains("DemoShoot: ball reset at 1.5, -20", output);
		Assert.False(ShootRecord.share.shouldReplay);
		Assert.Contains("CameraManager: follows the shot", Do("run 1.1"));
		Assert.True(ShootRecord.share.shouldReplay && GoalKeeperRecord.share.replaying);
		Do("send RecordDebug StopReplay");
		Assert.False(ShootRecord.share.shouldReplay || GoalKeeperRecord.share.replaying);
	}
}

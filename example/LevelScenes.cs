// The host's play scenes (1.Shoot, 3.GoalKeeper, 2.ShootWall) and their prefabs: GameObjects
// holding the project's components, with the names, tags and fields that the scripts look up.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
	/// <summary>
	/// Builds the parts shared by 1.Shoot and 3.GoalKeeper, then returns early unless keeper is
	/// true, in which case it adds the AI shooter and the keeper tutorial.
	/// </summary>
	static void LevelScene(bool keeper)
	{
		Add<Camera>("MainCamera", null, "MainCamera");
		Add<GoalKeeperLevel>("GoalKeeperLevel");
		var canvas = Obj("Canvas").transform;
		var game = Obj("GameManager");
		var gm = game.AddComponent<GameManager>();
		var hud = game.AddComponent<HUDManagerScript>();
		game.AddComponent<AudioSource>();

		// The chained assignment gives GameManager and the HUD one and the same panel object.
		var description = gm.LevelDescriptionPanel = hud.LevelDescriptionPanel = Obj("LevelDescriptionPanel", canvas);
		gm.levelNumber_Description = Label("LevelNumber", description.transform);
		gm.goalsToMake = Label("GoalsToMake", description.transform);
		gm.goalsToMakeTarget = Label("GoalsToMakeTarget", description.transform);
		gm.goalsTargets = Label("GoalsTargets", description.transform);
		gm.secondsShotsLabel = Label("SecondsShotsLabel", description.transform);
		hud.secondsShots1 = Label("Shots", description.transform);

		var bar = hud.Hud = Obj("HUD", canvas, "HUD");
		gm.secondsShots = Label("SecondsShots", bar.transform);
		hud.scoreLabel1 = Label("ScoreLabel", bar.transform);
		hud.scoreText = Label("ScoreText", bar.transform, "0");
		hud.shootOrTimeText1 = Label("ShootOrTime", bar.transform);
		hud.rewardScoreLabel1 = Label("RewardScore", bar.transform);
		hud.starSlider1 = Add<Image>("StarSlider", bar.transform);
		hud.timerOrModeIDLabel1 = Add<Timer>("Timer", bar.transform).gameObject;
		hud.TargetScoreLable = Obj("TargetScore", bar.transform);
		hud.rewardImage = Obj("RewardImage", bar.transform);
		hud.LevelUpImage = Obj("LevelUpImage", bar.transform);
		// WindDirection starts inactive; its two children carry the windDirection and windTag
		// tags.
		hud.WindDirection = Obj("WindDirection", bar.transform, "Untagged", false);
		Obj("WindArrow", hud.WindDirection.transform, "windDirection");
		Obj("WindTag", hud.WindDirection.transform, "windTag");
		Add<HudScript>("PauseButton", bar.transform);

		// The complete panel starts inactive, is shared by GameManager and the HUD, and carries
		// tim.
		var complete = gm.LevelCompletePanel = hud.LevelCompletePanel = Obj("LevelCompletePanel", canvas, "Untagged", false);
		complete.AddComponent<tim>();
		hud.levelNumber_Complete1 = Label("LevelNumberComplete", complete.transform);
		hud.scoreOnComplete1 = Label("ScoreOnComplete", complete.transform);
		// Creates Star1 to Star3 under the complete panel.
		hud.Stars = Objs("Star", 3, complete.transform);
		hud.restartBtn = Obj("RestartButton", complete.transform);
		hud.mainBtn = Obj("MainButton", complete.transform);
		hud.nextLevelBtn = Obj("NextButton", complete.transform);

		var fail = gm.LevelFailPanel = Obj("LevelFailPanel", canvas, "Untagged", false);
		hud.levelNumber_Fail1 = Label("LevelNumberFail", fail.transform);
		// The fail panel holds the summary dialog. The skip confirmation below reuses the
		// summary's Background object instead of making its own.
		var summary = Add<SummaryDialogScript>("SummaryDialogScript", fail.transform);
		summary.background = Obj("Background", summary.transform);
		summary.SkipButton = Obj("SkipButton", summary.transform);
		summary.restartBtn = Obj("RestartButton", summary.transform);
		summary.mainBtn = Obj("MainButton", summary.transform);
		summary.mainBtn2 = Obj("MainButton2", summary.transform);
		Add<SkipLevelConfirmation>("SkipLevelConfirmation", fail.transform).background = summary.background;
		gm.newLevelPanel = Obj("NewLevelPanel", canvas, "Untagged", false);
		Add<RateUsMenuListener>("RateUsMenuListener", Obj("RateUsMenu").transform);

		var menus = Add<InGameMenuController>("InGameMenuController", canvas);
		// Shop returns an inactive panel built under the canvas; timeStop is added to it here.
		menus.shopPanel = Shop(canvas);
		menus.shopPanel.AddComponent<timeStop>();
		menus.PausePanel = Obj("PausePanel", canvas, "Untagged", false);
		menus.PausePanel.AddComponent<stoptime>();
		menus.slider = Obj("Slider", canvas);

		// The goal, keeper and ball are root objects tagged Goal, Player and Ball. The materials
		// GameManager holds are those of newly added Renderers.
		gm.goal = Obj("Goal", null, "Goal");
		gm.goal.AddComponent<SkinnedMeshRenderer>();
		Obj("GoalKeeper", null, "Player");
		gm.goalkeeperMaterial = Add<Renderer>("Keeper").material;
		gm.grassMainMaterial = Add<Renderer>("Ground").material;
		var ball = Obj("Ball", null, "Ball");
		gm.footballMaterial = ball.AddComponent<Renderer>().material;
		ball.AddComponent<ConstantForce>();
		ball.AddComponent<BoxCollider>();
		// Each texture list holds three blank textures, named keeper1 to keeper3 and so on.
		gm.goalkeeperTextures = Art<Texture>("keeper", 3);
		gm.goalNetTextures = Art<Texture>("net", 3);
		gm.grassTextures = Art<Texture>("grass", 3);
		gm.footballTextures = Art<Texture>("football", 3);

		var couple = Add<coupleLevelManager>("coupleLevelManager");
		// These paths (Environments/Mode1 to Mode3, Character/boy1 to boy4 and girl1 to girl4) are
		// registered by LevelPrefabs, which Start runs before any scene loads.
		couple.Levels = Enumerable.Range(1, 3).Select(i => (GameObject)Resources.Load("Environments/Mode" + i)).ToArray();
		couple.playerMale = Enumerable.Range(1, 4).Select(i => (GameObject)Resources.Load("Character/boy" + i)).ToArray();
		couple.playerfemale = Enumerable.Range(1, 4).Select(i => (GameObject)Resources.Load("Character/girl" + i)).ToArray();
		couple.toutorial = (GameObject)Resources.Load("Tutorials/Swipe");
		couple.toutorial1 = (GameObject)Resources.Load("Tutorials/Shoot");
		couple.canvas = canvas.gameObject;
		couple.startBar = Obj("StartBar", canvas);
		couple.SwipeText = Label("SwipeText", canvas);
		couple.toutorialImage = Obj("ToutorialImage", canvas, "Untagged", false);
		Add<CharacterInstantiationScript>("CharacterInstantiationScript");
		var background = Add<bgSetter>("Background");
		background.gameObject.AddComponent<SpriteRenderer>();
		background.BGs = Art<Sprite>("bg", 3);
		Add<wallTrigger>("WallTrigger").gameObject.AddComponent<BoxCollider>();
		Add<GKControlScript>("GKControlScript");
		// 1.Shoot ends here; the AI shooter, its position point and the keeper tutorial exist only
		// in 3.GoalKeeper.
		if (!keeper) return;

		Add<ShootAI>("ShootAI");
		var shooter = Add<Animator>("PlayerAI");
		// The shooter's Animator gets a StateMachineScript behaviour, then PlayerAI is added on
		// the same object.
		shooter.behaviours.Add(new StateMachineScript());
		shooter.gameObject.AddComponent<PlayerAI>();
		// The AI's position point is at (0, 0, -11).
		Obj("PlayerPositionpoint").transform.position = new Vector3(0, 0, -11);
		Obj("Ball_parent_AI");
		var tutorial = Add<GoalKeeperToutorial>("GoalKeeperToutorial");
		tutorial.GoalKeeperLeft = Obj("GoalKeeperLeft", tutorial.transform);
		// The tutorial's left and right keepers have their Animators disabled.
		tutorial.GoalKeeperLeft.AddComponent<Animator>().enabled = false;
		tutorial.GoalKeeperRight = Obj("GoalKeeperRight", tutorial.transform);
		tutorial.GoalKeeperRight.AddComponent<Animator>().enabled = false;
	}
}

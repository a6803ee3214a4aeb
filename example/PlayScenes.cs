// The host's 2.ShootWall scene and the prefabs that the play scenes use: characters,
// environments (the street one with its traffic), tutorials, WindWall and the level prefabs.
using UnityEngine;

public static partial class Host
{
	/// <summary>
	/// Here the ball is named and tagged BallDisable, and its ConstantForce starts disabled.
	/// </summary>
	static void ShootWall()
	{
		var camera = Add<Camera>("MainCamera", null, "MainCamera");
		var ball = Obj("BallDisable", null, "BallDisable");
		ball.AddComponent<ConstantForce>().enabled = false;
		ball.AddComponent<BoxCollider>();
		Add<ClockSummaryMenu>("ClockSummaryMenu", Obj("ClockSummary").transform);
		Add<KnockOutSummerymenu>("KnockOutSummerymenu", Obj("KnockOutSummary").transform);

		// The shooting kit and its replay.
		var kit = Obj("ShootingKit");
		kit.AddComponent<Shoot>();
		// The replay uses the ball position (1.5, 0, -20).
		kit.AddComponent<ShootRecord>().posBallReplay = new Vector3(1.5f, 0, -20);
		kit.AddComponent<DemoShoot>();
		kit.AddComponent<GoalKeeperRecord>();
		kit.AddComponent<InGameState_Script>();
		// CameraManager sits on the main camera's own object.
		camera.gameObject.AddComponent<CameraManager>();
		Add<RecordDebug>("RecordDebug");
		Add<ScorerTimeHUD>("ScorerTimeHUD");
		Add<FPSTest>("FPSTest");
		var pad = Add<SimpleTouchPad>("TouchPad");
		var goal = Obj("Goal");
		// The goal stands at (0, 0, 10). AdCamera follows it as its target and reads the touch
		// pad.
		goal.transform.position = new Vector3(0, 0, 10);
		var adCamera = Add<AdCamera>("AdCamera");
		adCamera.touchPad = pad;
		adCamera.target = goal;
		Add<hitOther>("HitOther").ball = ball;
		var pass = Add<Pass_Script>("PassButton");
		// The pass button's GUITexture has a 200 by 100 inset at the origin.
		pass.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 200, 100);
		pass.sphere = Add<Sphere>("Sphere").gameObject;

		// The wall: a walker, a keeper and jumping defenders; TestingScript hides the goalkeeper.
		Add<Animation>("DefenderWalker").gameObject.AddComponent<DefenderPlayerScript>();
		Add<Animation>("DefenderKeeper").gameObject.AddComponent<DefenderPlayerScript>();
		// Only Defender1 and Defender2 get an Animator and defenderScript in addition to
		// DefenderPlayerScript.
		for (int i = 1; i <= 2; i++)
		{
			var defender = Add<Animation>("Defender" + i);
			defender.gameObject.AddComponent<DefenderPlayerScript>();
			defender.gameObject.AddComponent<Animator>();
			defender.gameObject.AddComponent<defenderScript>();
		}
		Obj("GoalKeeper", null, "Player");
		Add<TestingScript>("TestingScript");

		// Looks: the pitch, the stretched sky and the home team's shield.
		var textures = Add<GroundTextures>("GroundTextures");
		textures.bg = Add<Renderer>("Stands").material;
		textures.ground = Add<Renderer>("Pitch").material;
		var sky = Add<SpriteRenderer>("Sky");
		sky.sprite = new Sprite { name = "sky" };
		sky.gameObject.AddComponent<AutoStretchSprite>();
		Add<SpriteRenderer>("Shield").gameObject.AddComponent<SetShield>().localOrVisiting = "CURRENT_TEAM";
	}

	/// <summary>A prefab that a scene's field holds, as Unity's prefab references are.</summary>
	static GameObject Prefab(string path, System.Func<GameObject> build)
	{
		// The builder is registered first and then loaded at once, so the caller gets an object it
		// can store in a field.
		Engine.Prefab(path, build);
		return (GameObject)Resources.Load(path);
	}

	/// <summary>Moving things of a kind, tagged so, and their spawner every 3 s and destroy trigger in the street.</summary>
	static void Traffic<TSpawner, TMove, TDestroy>(Transform street, string kind, Vector3 first, Vector3 second, System.Action<TSpawner, GameObject, Transform[]> set)
		where TSpawner : Component, new() where TMove : Component, new() where TDestroy : Component, new()
	{
		var thing = Prefab("Environments/" + kind, () =>
		{
			// The moving thing is named and tagged by its kind, for example "Car", and has a
			// BoxCollider.
			var go = Add<TMove>(kind, null, kind).gameObject;
			go.AddComponent<BoxCollider>();
			return go;
		});
		var spawner = Add<TSpawner>(kind + "SpawnManager", street);
		var points = new[] { Obj(kind + "SpawnPoint1", spawner.transform).transform, Obj(kind + "SpawnPoint2", spawner.transform).transform };
		points[0].position = first;
		points[1].position = second;
		set(spawner, thing, points);
		Add<TDestroy>(kind + "Destroy", street).gameObject.AddComponent<BoxCollider>();
	}

	static void LevelPrefabs()
	{
		foreach (var kind in new[] { "boy", "girl" })
			for (int i = 1; i <= 4; i++)
			{
				// name is declared inside the loop, so each builder captures its own value, which
				// it still needs when the prefab is loaded later.
				var name = kind + i;
				Engine.Prefab("Character/" + name, () =>
				{
					var character = Add<Animator>(name);
					// Each character gets the idle parameters idle1 to idle3 and a body Renderer
					// with three blank kit materials.
					character.gameObject.AddComponent<idelStanigRandomAnimationCall>().animatorParameters = new[] { "idle1", "idle2", "idle3" };
					var body = Add<Renderer>("Body", character.transform);
					body.materials = Art<Material>("kit", 3);
					body.gameObject.AddComponent<PlayerUniformChangeScript>();
					return character.gameObject;
				});
			}
		for (int i = 1; i <= 3; i++)
		{
			var name = "Mode" + i;
			Engine.Prefab("Environments/" + name, () =>
			{
				var environment = Obj(name);
				// Only Mode1 gets traffic; Mode2 and Mode3 are empty roots.
				if (name != "Mode1") return environment;
				// Mode 1 is the street.
				Traffic<CarSpawnManager, CarMove, CarDestroy>(environment.transform, "Car", new Vector3(-20, 0, 12), new Vector3(-20, 0, 16), (s, car, p) => { s.car = car; s.spawnPoints = p; });
				Traffic<TruckSpawnManager, TruckMovement, TruckDestroy>(environment.transform, "Truck", new Vector3(-20, 0, 20), new Vector3(-20, 0, 24), (s, truck, p) => { s.truck = truck; s.spawnPoints = p; });
				Traffic<DrumSpawnManger, DrumMovement, DrumDestroy>(environment.transform, "Drum", new Vector3(-4, 0, 30), new Vector3(4, 0, 30), (s, drum, p) => { s.drum = drum; s.spawnPoints = p; });
				return environment;
			});
		}
		Engine.Prefab("Tutorials/Swipe", () => Obj("SwipeTutorial"));
		Engine.Prefab("Tutorials/Shoot", () => Obj("ShootTutorial"));
		Engine.Prefab("WindWall", () =>
		{
			var wall = Add<windFactor>("WindWall");
			wall.gameObject.AddComponent<BoxCollider>();
			return wall.gameObject;
		});
		for (int n = 1; n <= 100; n++)
		{
			// A for loop shares one variable across iterations, so n is copied. Without the copy,
			// every builder would see n after the loop ends, which is 101.
			int level = n;
			Engine.Prefab("1/Level" + level, () =>
			{
				var root = Obj("Level" + level, null, "LevelParent");
				// Hurdles: hurdelManager on shooting (odd) levels, hurdelManager1 on goalkeeping (even) ones.
				var hurdles = Obj("Hurdles", root.transform);
				// Both hurdles start inactive and are handed to the manager chosen below.
				var first = Obj("Hurdle1", hurdles.transform, "Untagged", false);
				var second = Obj("Hurdle2", hurdles.transform, "Untagged", false);
				// For example, level 7 gets hurdelManager and level 8 gets hurdelManager1.
				if (level % 2 == 1) { var h = hurdles.AddComponent<hurdelManager>(); h.hurdel1 = first; h.hurdel2 = second; }
				else { var h = hurdles.AddComponent<hurdelManager1>(); h.hurdel1 = first; h.hurdel2 = second; }
				// Targets: one per target of the level's row; the first one moves along the posts.
				for (int t = 0; t < LevelInstatination.levelsArray[level].targets; t++)
				{
					var target = Add<SpriteRenderer>("Target", root.transform).gameObject.AddComponent<InstantiateTarget1000>();
					// Positions cycle 1, 2, 3 and sprites 1 to 5; for example, target t = 4 gets
					// position 2 and sprite 5.
					target.position = t % 3 + 1;
					target.sprite = t % 5 + 1;
					// Only the first target gets movement: BigPost on odd levels, SmallPost on
					// even ones.
					if (t > 0) continue;
					if (level % 2 == 1) target.gameObject.AddComponent<Target_Movement_BigPostLevel>();
					else target.gameObject.AddComponent<Target_Movement_SmallPostLevel>();
				}
				return root;
			});
		}
	}
}

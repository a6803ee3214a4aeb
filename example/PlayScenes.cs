// The host's 2.ShootWall scene and the prefabs that the play scenes use: characters,
// environments, tutorials, WindWall.
using UnityEngine;

public static partial class Host
{
	static void ShootWall()
	{
		Add<Camera>("MainCamera", null, "MainCamera");
		var ball = Obj("BallDisable", null, "BallDisable");
		ball.AddComponent<ConstantForce>().enabled = false;
		ball.AddComponent<BoxCollider>();
		Add<ClockSummaryMenu>("ClockSummaryMenu", Obj("ClockSummary").transform);
		Add<KnockOutSummerymenu>("KnockOutSummerymenu", Obj("KnockOutSummary").transform);
	}

	static void LevelPrefabs()
	{
		foreach (var kind in new[] { "boy", "girl" })
			for (int i = 1; i <= 4; i++)
			{
				var name = kind + i;
				Engine.Prefab("Character/" + name, () =>
				{
					var character = Add<Animator>(name);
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
			Engine.Prefab("Environments/" + name, () => Obj(name));
		}
		Engine.Prefab("Tutorials/Swipe", () => Obj("SwipeTutorial"));
		Engine.Prefab("Tutorials/Shoot", () => Obj("ShootTutorial"));
		Engine.Prefab("WindWall", () =>
		{
			var wall = Add<windFactor>("WindWall");
			wall.gameObject.AddComponent<BoxCollider>();
			return wall.gameObject;
		});
	}
}

/*
 * Builds a default profile and enters mode 1, then loads every scene Engine lists, checking that
 * each becomes the loaded level and that no collected text mentions an exception.
 */
using UnityEngine;
using Xunit;

public class SceneTests : HostTest
{
	[Fact]
	public void EachSceneLoadsWithoutAnException()
	{
		var output = Do("send MainMenuHandler BtnController boy", "send SelectAvatar Next", "send SelectAvatar Next2", "send MainMenuHandler BtnController mainMenu",
			"send MainMenuHandler BtnController story", "send ModeHandler setMode 1");
		foreach (var scene in Engine.scenes)
		{
			Application.LoadLevel(scene);
			output += Do("run 0.1");
			Assert.Equal(scene, Application.loadedLevelName);
		}
		Assert.DoesNotContain("Exception", output);
	}
}

/*
 * Writes coins, total stars, the highest unlocked level and a stadium unlock through
 * ControllerScript, restarts the host and reads each value back, also checking the raw COINS_KEY
 * preference.
 */
using UnityEngine;
using Xunit;

public class ProgressTests : HostTest
{
	[Fact]
	public void J23_ProgressSurvivesARestartOfTheHost()
	{
		ControllerScript.updateCoins(250);
		ControllerScript.updateTotalStars(7);
		ControllerScript.setMaximumUnlockLevel(4);
		ControllerScript.unlockItem(Constants.STADIUM_2);
		Restart();
		Assert.Equal(250, ControllerScript.getCoins());
		Assert.Equal(7, ControllerScript.getTotalStars());
		Assert.Equal(4, ControllerScript.getMaximumUnlockLevel());
		Assert.True(GameConstants.isItemUnlocked(Constants.STADIUM_2));
		Assert.Contains("COINS_KEY = 250", Do("prefs"));
	}
}

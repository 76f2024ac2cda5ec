/*
 * Boots the game and checks by build index that scene 1 is active after 0.6 s and scene 2, with
 * the main menu, three seconds later, with crash reporting logged.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BootTests
{
	[Fact]
	public void BootLoadsTheAdsSceneThenTheMenu()
	{
		Play.Start("wait 0.6");
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Play.Run("wait 3");
		Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
		Assert.NotNull(MainMenu.Instance);
		Assert.Contains("crash reporting YOUR_CRASH_REPORTING_PROJECT_ID", Engine.Events);
	}
}

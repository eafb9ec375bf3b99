/*
 * Checks the edge rules behind the features: level unlocking from the stored progress count,
 * progress that never drops, the last level, the wind readout, fire spacing and when a mission can
 * fail. Each test seeds PlayerPrefs or statics and then plays through Play's helpers.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules those features rest on.</summary>
public class RuleTests : Play
{
	[Fact]
	public void ProgressOpensLevelsOneToNAndLockedSlotsAreInert()
	{
		// A stored 3 unlocks levels 1 to 3, so slot 4 at (630, 339) is drawn Locked.
		PlayerPrefs.SetInt("LevelCompletedStadium", 3);
		Arena("Stadium");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelCompletedStadium"));
		Assert.True(Drew("Button level3 (440, 284"));
		Assert.True(Drew("Button Locked (580, 284"));
		Player.events.Clear();
		Level(4);
		Do("wait 1.1");
		// A tap on a locked slot logs nothing: no pref, no sound and no scene.
		Assert.Empty(Player.events);
		Level(3);
		Do("wait 1.1");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelSelected"));
		Assert.Equal(1, Seen("scene: 360GameScene"));
	}

	[Fact]
	public void ProgressNeverFalls()
	{
		PlayerPrefs.SetInt("LevelCompletedGreen", 5);
		Mission("Green", 2);
		KillAll(2);
		Do("wait 1.6");
		Assert.True(Drew("DrawTexture completedbg"));
		Assert.Equal(5, PlayerPrefs.GetInt("LevelCompletedGreen"));
	}

	[Fact]
	public void LevelEightOffersNoNextAndHomeGoesToTheMenu()
	{
		PlayerPrefs.SetInt("LevelCompletedMeadow", 8);
		// Level 8 is the last, so completing it stores 9 and offers Retry and Home but no Next.
		Mission("Meadow", 8);
		KillAll(8);
		Do("wait 1.6");
		Assert.True(Drew("Button retrystyle"));
		Assert.False(Drew("Button nextstyle"));
		Assert.Equal(9, PlayerPrefs.GetInt("LevelCompletedMeadow"));
		Player.events.Clear();
		Do("tap 520 550", "wait 0.1");
		Assert.Equal(1, Seen("scene: MainMenu"));
	}

	[Fact]
	public void WindReadoutShowsTheArrowAndTenths()
	{
		Mission("Desert", 1);
		Do("tap 940 500");
		// Negative wind is drawn red and positive wind white.
		FPSInputController.windforce = -23;
		Do("wait 0.1");
		Assert.True(Drew("Text windText: \" < 2.3\" RGBA(1, 0, 0, 1)"));
		FPSInputController.windforce = 17;
		Do("wait 0.1");
		Assert.True(Drew("Text windText: \" > 1.7\" RGBA(1, 1, 1, 1)"));
	}

	[Fact]
	public void ShotsAreSpacedByTheFireIntervalAndAMissKillsNothing()
	{
		Mission("Desert", 1);
		// The 200 px drag turns 20 degrees off the targets, so shots miss.
		Do("press 200 400", "move 400 400", "release");
		// Holding fire for 0.9 s fires once; another tap 1.1 s after the first shot fires again.
		Do("press 940 660", "wait 0.9", "release");
		Assert.Equal(1, Seen("sound: shotSound"));
		Do("wait 0.2", "tap 940 660");
		Assert.Equal(2, Seen("sound: shotSound"));
		Assert.Equal(0, FPSInputController.killedenemy);
		Assert.Equal(0, PlayerPrefs.GetInt("Cash"));
	}

	[Fact]
	public void TheMissionFailsOnlyWhilePlayingWithTargetsLeft()
	{
		Mission("Desert", 1, false);
		// Before Start the timer cannot fail the mission, and after all targets die it cannot
		// either.
		Do("wait 61");
		Assert.False(GUI_Controller.missionfailed);
		Do("tap 520 600");
		KillAll(1);
		Do("wait 60");
		Assert.True(GUI_Controller.missionsuccess);
		Assert.False(GUI_Controller.missionfailed);
	}
}

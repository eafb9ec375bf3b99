/*
 * Drives the game through Play's typed commands and checks each player-facing feature through
 * logged events, drawn screen lines, PlayerPrefs and static game flags. Every test starts at the
 * main menu with empty prefs and reaches its screen through Arena, Level or Mission. Several clear
 * Player.events first so that Seen counts only what follows.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>One test for each thing the game does, in the order a player meets them.</summary>
public class FeatureTests : Play
{
	[Fact]
	public void MainMenuPlayOpensArenasAndZoomAndFireReachTheGunOnce()
	{
		// The main menu's own gun answers a zoom tap on the left and a fire tap on the right
		// before any scene change.
		Do("tap 75 700", "tap 950 700", "wait 0.5");
		Assert.Equal(1, Seen("log: debug of zoom called"));
		Assert.True(Gun.gunzoom);
		Assert.True(Drew("GUITexture scope"));
		Assert.Equal(1, Seen("sound: shotSound"));
		// Play needs about a second: the arena scene is logged only after the 1.1 s wait.
		Do("tap 512 529", "wait 1.1");
		Assert.Equal(1, Seen("scene: EnvorimentSelection"));
	}

	[Fact]
	public void ArenaSelectionSetsTheArenaAndOpensLevelSelection()
	{
		Arena("Jungle");
		Assert.Equal("Jungle", EnvorimentSelection.str_Envoriment);
		Assert.Equal(1, Seen("scene: LevelSelection"));
	}

	[Fact]
	public void LevelSelectionStoresTheLevelAndLoadsTheArenaSceneASecondLater()
	{
		Arena("Jungle");
		Assert.Equal(1, PlayerPrefs.GetInt("LevelCompletedJungle"));
		Assert.True(Drew("Button level1 (160, 284"));
		Assert.True(Drew("Button Locked (300, 284"));
		Player.events.Clear();
		// Level(1) taps (210, 339); Level(n) steps 140 px per column, four to a row, and 120 px
		// per row.
		Level(1);
		// At 0.9 s the pref, click sound and spinner have happened but the scene has not loaded;
		// the 0.2 s below crosses the one-second delay.
		Do("wait 0.9");
		Assert.Equal(new[] { "prefs: LevelSelected = 1", "sound: btnaudio", "spinner started" }, Player.events);
		Do("wait 0.2");
		Assert.Equal(1, Seen("scene: JungleGameScene"));
	}

	[Fact]
	public void BackReturnsToTheMainMenu()
	{
		Arena("Desert");
		// Back waits the same second as level selection, so MainMenu appears between 0.9 s and 1.1
		// s.
		Do("tap 70 135", "wait 0.9");
		Assert.Equal(0, Seen("scene: MainMenu"));
		Do("wait 0.2");
		Assert.Equal(1, Seen("scene: MainMenu"));
	}

	[Fact]
	public void MissionStartShowsTheHintsThenPlay()
	{
		Mission("Desert", 1, false);
		Do("wait 0.1");
		Assert.True(Drew("Label textstyle \"Targets : 3\""));
		Assert.True(Drew("Label textstyle \"Time : 60 s\""));
		Assert.True(Drew("Label textstyle \"Distance : 30 m\""));
		int w = FPSInputController.windforce;
		// A negative windforce reads as "<" and a positive one as ">", in tenths: -23 shows "<
		// 2.3".
		Assert.True(Drew("Label textstyle \"Wind : " + (w < 0 ? "< " + -w / 10f : "> " + w / 10f) + "\""));
		Assert.False(Drew("GUITexture textureObject"));
		Assert.Equal(1, Seen("admob: RequestInterstitial"));
		// The hint panel's Start hides the hints, shows the HUD texture and leaves the game
		// running.
		Do("tap 520 600", "wait 0.1");
		Assert.False(GUI_Controller.gameover);
		Assert.True(Drew("GUITexture textureObject"));
		Assert.True(Drew("Label textstyle \"Objectives :0 / 3\""));
	}

	[Fact]
	public void DraggingOnTheLeftHalfTurnsTheView()
	{
		Mission("Desert", 1);
		Transform view = GameObject.Find("Player").transform;
		Do("press 200 400", "move 300 300", "release");
		Vector3 f = view.forward;
		// The 100 px right and 100 px up drag gives 10 degrees of yaw and 10 of pitch, at 0.1
		// degree a pixel.
		Assert.InRange(Math.Atan2(f.x, f.z) * 180 / Math.PI, 9.8, 10.2);
		Assert.InRange(Math.Asin(f.y) * 180 / Math.PI, 9.8, 10.2);
		// With windrotation set, the 200 px horizontal drag must leave the yaw at 10 degrees.
		ObjectRotator.windrotation = true;
		Do("press 200 400", "move 400 400", "release");
		ObjectRotator.windrotation = false;
		Assert.InRange(Math.Atan2(view.forward.x, view.forward.z) * 180 / Math.PI, 9.8, 10.2);
	}

	[Fact]
	public void ShootButtonPressesAndKillsTheTargetAhead()
	{
		Mission("Desert", 1);
		Do("press 940 660");
		Assert.True(Drew("GUITexture shoot: btn_Textures[1]"));
		Do("release", "wait 0.1");
		Assert.True(Drew("GUITexture shoot: btn_Textures[0]"));
		// Desert level 1 puts target1.1 straight ahead, so a shot with no turn removes it and pays
		// 100.
		Assert.False(GameObject.Find("target1.1") != null);
		Assert.True(Drew("Label textstyle \"Objectives :1 / 3\""));
		Assert.True(Drew("Label textstyle \"Score :100 $\""));
	}

	[Fact]
	public void ZoomButtonZoomsTheGunAndShowsTheWind()
	{
		Mission("Desert", 1);
		Do("tap 940 500", "wait 2");
		Assert.InRange(Fov(), 25f, 25.5f);
		Assert.True(Drew("GUITexture scope"));
		Assert.Equal(1, PlayerPrefs.GetInt("Zoom"));
		Assert.True(Drew("Text windText"));
		Assert.False(Drew("Button binobtn"));
	}

	[Fact]
	public void BinocularsFollowTheSliderAndGiveTheGunBack()
	{
		Mission("Desert", 1);
		GameObject gun = GameObject.Find("gun1");
		// (60, 250) toggles the binoculars; the slider at y 700 maps 313 px to about 60 degrees
		// and 711 px to about 10.
		Do("tap 60 250", "press 313 700", "wait 0.5");
		Assert.InRange(Fov(), 59f, 60f);
		Do("move 711 700", "wait 2");
		Assert.InRange(Fov(), 10f, 10.5f);
		Assert.False(gun.activeSelf);
		Assert.True(Drew("GUITexture zoomtexture"));
		Do("release", "tap 60 250", "wait 2");
		Assert.True(gun.activeSelf);
		Assert.False(Drew("GUITexture zoomtexture"));
		Assert.InRange(Fov(), 59.5f, 60f);
	}

	[Fact]
	public void HoldBreathSteadiesTheAimAndCountsDownItsIcon()
	{
		Mission("Desert", 1);
		Transform view = GameObject.Find("Player").transform;
		// Each tap starts a hold: the aim stays exactly still for 4.9 s and the icon index drops
		// from [4] to [0].
		Do("tap 60 380");
		foreach (string icon in new[] { "[4]", "[3]", "[2]", "[1]", "[0]" })
		{
			Do("wait 0.1");
			Vector3 steady = view.forward;
			Assert.True(Drew("GUITexture hold: hold_Textures" + icon));
			Do("wait 4.9");
			Assert.Equal(steady, view.forward);
			Do("tap 60 380");
		}
		// After the last tap and a wait past any hold, the aim must sway again within half a
		// second.
		Do("wait 5.5");
		Vector3 before = view.forward;
		Do("wait 0.5");
		Assert.NotEqual(before, view.forward);
	}

	[Fact]
	public void WinningShowsTheCompletedPanelRaisesProgressAndNextPlaysTheNextLevel()
	{
		Mission("Desert", 1);
		KillAll(1);
		// KillAll ends 1 s after the last shot, so the completed panel appears between 0.4 s and
		// 0.6 s later.
		Do("wait 0.4");
		Assert.False(Drew("DrawTexture completedbg"));
		Do("wait 0.2");
		Assert.True(Drew("DrawTexture completedbg"));
		Assert.Equal(2, PlayerPrefs.GetInt("LevelCompleted"));
		Player.events.Clear();
		Do("tap 520 350", "wait 0.1");
		Assert.Equal(2, PlayerPrefs.GetInt("LevelSelected"));
		Assert.Equal(1, Seen("scene: DesertGameScene"));
		// Level 2 is 10 m farther than level 1's 30 m.
		Assert.True(Drew("Label textstyle \"Distance : 40 m\""));
	}

	[Fact]
	public void RunningOutOfTimeFailsRetryReloadsAndHomeGoesToTheMenu()
	{
		Mission("Jungle", 1);
		// The 60 s timer fails the mission between 59.9 s and 60.1 s after Start.
		Do("wait 59.9");
		Assert.False(Drew("DrawTexture failedbg"));
		Do("wait 0.2");
		Assert.True(Drew("DrawTexture failedbg"));
		Player.events.Clear();
		Do("tap 520 370", "wait 0.1");
		Assert.Equal(1, Seen("scene: JungleGameScene"));
		Assert.True(Drew("Button startstyle"));
		// Retry shows the hint panel again; after Start and a second timeout, (520, 500) is Home.
		Do("tap 520 600", "wait 60.1", "tap 520 500", "wait 0.1");
		Assert.Equal(1, Seen("scene: MainMenu"));
	}

	[Fact]
	public void HudIsLaidOutIn1024x768AndScaled()
	{
		Mission("Desert", 1);
		// 2048x1536 doubles the 1024x768 layout, so each label rectangle is twice its base size.
		Screen.width = 2048;
		Screen.height = 1536;
		Do("wait 0.1");
		Assert.True(Drew("Label textstyle \"Score :0 $\" (899, 1256, 500, 140)"));
		Assert.True(Drew("Label textstyle \"Objectives :0 / 3\" (849, 1356, 836, 140)"));
	}
}

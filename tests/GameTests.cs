/*
 * Drives scene 1 end to end through the helpers of Play: each test feeds command strings such as
 * click, wait, move, send, set and key to Do, then checks the text snapshot from Screen, the log
 * of a command from Printed, the Score, or components fetched with Get and Engine.Find. Waits
 * advance game time, so timings such as the one-second start-up and the roughly two seconds before
 * a load counts are checked by waiting just short of and just past them. Tests needing saved
 * progress write PlayerPrefs, call Program.Start again and wait 0.1 before reading the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The game, scene 1.</summary>
public class GameTests : Play
{
	/// <summary>
	/// Maps the yaw into the range -180 to 180, so a left turn reads as negative: 350 becomes -10,
	/// while 180 itself stays 180.
	/// </summary>
	static float Yaw(string name)
	{
		float y = Engine.Find(name).transform.eulerAngles.y;
		return y > 180 ? y - 360 : y;
	}

	[Fact]
	public void LevelMenuOpensALevelOnlyAfterTheOneBefore()
	{
		// The trailing newline rules out a "(locked)" suffix; a click on a locked button only logs
		// that no such button is active.
		Assert.Contains("[1]\n", Screen);
		Assert.Contains("[2] (locked)", Screen);
		Assert.Contains("No active button 2", Printed("click 2"));

		// With level 1 saved as done, the restarted menu opens exactly one more level and reads
		// the score back from PlayerPrefs.
		PlayerPrefs.SetInt("lastLevelCompleted", 1);
		PlayerPrefs.SetInt("level1Highscore", 500);
		Program.Start();
		Do("wait 0.1");
		Assert.Contains("HighScore1: High Score :500", Screen);
		Assert.Contains("[2]\n", Screen);
		Assert.Contains("[3] (locked)", Screen);
	}

	[Fact]
	public void StartingALevelCountsDownThenSpawnsAndReleasesTheTruck()
	{
		Do("click 1");
		Assert.DoesNotContain("[1]", Screen);
		Assert.Contains("Timer: 2:00 (blue)", Screen);
		Assert.Contains("Score: 0", Screen);
		Assert.Null(Engine.Find("Crate1"));

		// One second in, the clock has lost a second and the finish zone exists, but the truck is
		// still kinematic; only a second later is it released, handbrake on.
		Do("wait 1");
		Assert.Contains("Timer: 1:59", Screen);
		Assert.Contains("Distance: 80 m", Screen);
		Assert.NotNull(Engine.Find("Finish(Clone)"));
		Assert.True(Get<Rigidbody>("Truck").isKinematic);

		Do("wait 1");
		Assert.False(Get<Rigidbody>("Truck").isKinematic);
		Assert.True(Get<AxisCarController>("Truck").handbrakestatus);
	}

	[Fact]
	public void CraneTurnsFasterWhileHeldAndCoastsDownWhenLetGo()
	{
		Do("send Crane CraneMove left", "wait 1");
		float first = Yaw("CraneTop");
		Assert.True(first < 0);
		Assert.Contains("sound: crane_turn at volume 0.5", Screen);
		Do("wait 1");
		float second = Yaw("CraneTop");
		// first - second > -first means the second held second turned further than the first, so
		// speed builds while held: with first at -2, second must be below -4.
		Assert.True(first - second > -first);

		// dur lets go; the crane still turns, but less than in the last held second, and after 20
		// s its yaw holds to one decimal and the sound has stopped.
		Do("send Crane CraneMove dur", "wait 1");
		float coasting = Yaw("CraneTop");
		Assert.True(coasting < second && second - coasting < first - second);
		Do("wait 20");
		float rest = Yaw("CraneTop");
		Do("wait 1");
		Assert.Equal(rest, Yaw("CraneTop"), 1);
		Assert.DoesNotContain("crane_turn", Screen);
	}

	[Fact]
	public void CraneTurnIsCappedAndTrolleyStopsAtItsStops()
	{
		// A huge acceleration reaches top speed at once, so the next full second measures the cap
		// itself: 7 degrees.
		Get<CraneControl>("Crane").rotationAccel = 1000;
		Do("send Crane CraneMove right", "wait 1");
		float from = Yaw("CraneTop");
		Do("wait 1");
		Assert.Equal(7, Yaw("CraneTop") - from, 1);

		// Five seconds of ileri bring the trolley to its outer stop with the sound already off;
		// geri runs it back, sounding, to TrollyIn.
		Do("send Crane CraneMove ileri", "wait 5");
		Near(Engine.Find("TrollyOut").transform.position, Engine.Find("Trolley").transform.position);
		Assert.DoesNotContain("trolley_run", Screen);
		Do("send Crane CraneMove geri", "wait 0.5");
		Assert.Contains("sound: trolley_run at volume 0.5", Screen);
		Do("wait 8");
		Near(Engine.Find("TrollyIn").transform.position, Engine.Find("Trolley").transform.position);
	}

	[Fact]
	public void RopeFlagsFollowPressAndReleaseWithTheirSounds()
	{
		var rope = Get<RopeUpDownControl>("Rope");
		Do("send Rope RopeAsagi true");
		Assert.True(rope.ropeAsagi);
		Do("send Rope RopeAsagi false", "send Rope RopeYukari true");
		Assert.False(rope.ropeAsagi);
		Assert.True(rope.ropeYukari);
		Do("send Controller SoundRopeAsagiYukari");
		Assert.Contains("sound: rope_wind at volume 0.5", Screen);
		Do("send Controller SoundHookLocked");
		Assert.Contains("sound: hook_lock at volume 1", Screen);
	}

	[Fact]
	public void CraneCameraPointsWrapAndCamerasSwitchInTurn()
	{
		var craneCamera = Get<CraneCamera>("CraneCamera");
		var main = Engine.Find("MainCamera").transform;
		// From the start, previous wraps to index 4 and next wraps back to 0; the camera sits 2.5
		// units above CamPoint4 but exactly on CamPoint0.
		Do("send CraneCamera CraneCameraSwitchprev");
		Assert.Equal(4, craneCamera.CameraIndx);
		Near(Engine.Find("CamPoint4").transform.position + new Vector3(0, 2.5f, 0), main.position);
		Assert.Equal(0, craneCamera.yawAngle);
		Do("send CraneCamera CraneCameraSwitchnext");
		Assert.Equal(0, craneCamera.CameraIndx);
		Near(Engine.Find("CamPoint0").transform.position, main.position);

		Do("send SwitchCameras CraneCameraSwitchButton");
		Assert.False(Get<Camera>("MainCamera").enabled);
		Assert.True(Get<Camera>("CraneCamera").enabled);
		Do("send SwitchCameras CraneCameraSwitchButton");
		Assert.True(Get<Camera>("MainCamera").enabled);
		Assert.False(Get<Camera>("CraneCamera").enabled);
	}

	[Fact]
	public void LoadedContainersStopTheCraneAndStartCarModeWithOneBonus()
	{
		// Crates placed just after start-up do not count 1.9 s later but do 0.2 s after that.
		Do("click 1", "wait 1.1", "send Rope RopeAsagi true", "move Crate1 20 2.5 -5", "move Crate2 20 2.5 -9", "wait 1.9");
		Assert.DoesNotContain("Containers Loaded", Screen);
		int beforeBonus = Score;
		Do("wait 0.2");
		string screen = Screen;
		Assert.Contains("Containers Loaded", screen);
		Assert.Contains("[Gas]", screen);
		Assert.Contains("[Handbrake]", screen);
		Assert.NotNull(Engine.Find("SteeringWheel"));
		Assert.True(Get<Camera>("MapCamera").enabled);
		Assert.False(Get<RopeUpDownControl>("Rope").ropeAsagi);
		Assert.True(Score > beforeBonus);

		int loaded = Score;
		// Switching to the crane and back leaves the score unchanged, so the loading bonus is paid
		// once per level; the next level pays it again.
		Do("click OK", "click CraneSwitch", "click CarSwitch");
		Assert.True(MyGUIScript.instance.CarMode);
		Assert.Equal(loaded, Score);

		Do("move Truck 20 1 84", "click Next", "wait 1.1", "move Crate1 20 2.5 -5", "move Crate2 20 2.5 -9", "wait 1.9");
		Assert.DoesNotContain("Containers Loaded", Screen);
		int nextLevel = Score;
		Do("wait 0.2");
		Assert.Contains("Containers Loaded", Screen);
		Assert.True(Score > nextLevel);
	}

	[Fact]
	public void ContainersAreNotReadyWhileTheHookHoldsALoad()
	{
		// While the magnet reports a held load, crates resting 3 s still don't count; 2.1 s after
		// it lets go they do.
		Do("click 1", "wait 1.1", "set Magnet BaglantiVarmi true", "move Crate1 20 2.5 -5", "move Crate2 20 2.5 -9", "wait 3");
		Assert.DoesNotContain("Containers Loaded", Screen);
		Do("set Magnet BaglantiVarmi false", "wait 2.1");
		Assert.Contains("Containers Loaded", Screen);

		// With no magnet in the scene, nothing holds a load.
		Program.Start();
		while (Engine.Find("Magnet") == null) Engine.Frame();
		Engine.Find("Magnet").tag = "Untagged";
		Do("wait 0.1", "click 1", "wait 1.1", "move Crate1 20 2.5 -5", "move Crate2 20 2.5 -9", "wait 2.1");
		Assert.Contains("Containers Loaded", Screen);
	}

	[Fact]
	public void SwitchingByHandChecksCountAndHookThenGoesBackToTheCrane()
	{
		// A manual switch checks at once, with no waiting: first the crate count, naming the 2
		// required, then the hook; car mode starts only when both pass.
		Do("click 1", "wait 1.1", "set Magnet BaglantiVarmi true", "move Crate1 20 2.5 -5", "click CarSwitch");
		Assert.Contains("Missing Container !!!  You should load => 2 <= cargo", Screen);
		Do("click OK", "move Crate2 20 2.5 -9", "click CarSwitch");
		Assert.Contains("Release Magnet / Hook", Screen);
		Do("click OK", "set Magnet BaglantiVarmi false", "click CarSwitch");
		Assert.True(MyGUIScript.instance.CarMode);
		Assert.Contains("[Gas]", Screen);

		Do("click CraneSwitch");
		Assert.False(MyGUIScript.instance.CarMode);
		Assert.DoesNotContain("[Gas]", Screen);
		Assert.NotNull(Engine.Find("CraneButtons"));
	}

	[Fact]
	public void AContainerOnTheGroundInCarModeEndsTheRound()
	{
		Do("click 1", "wait 1.1", "move Crate1 0 0.4 15");
		Assert.DoesNotContain("Containers fell", Screen);
		Do("move Crate1 20 2.5 -5");
		string trailerLog = Printed("move Crate2 20 2.5 -9");
		Assert.Contains("crate\nkargo tir ustunde", trailerLog);
		Do("wait 2.1", "click OK");

		// After loading and OK the game is in car mode, where a crate on the ground ends the
		// round; during crane work it did not.
		Assert.Contains("kargo dustu", Printed("move Crate1 25 0.4 0"));
		string screen = Screen;
		Assert.Contains("Containers fell", screen);
		Assert.Contains("[Replay]", screen);
		Assert.Contains("[Levels]", screen);
	}

	[Fact]
	public void BonusCrateScoresMinusOnTheGroundAndPlusOnceOnTheTrailer()
	{
		Do("click 1", "wait 1.1", "move Crate2 3 0.4 15");
		Assert.True(Score < 0);
		Assert.Contains("(red)", Screen);

		Program.Start();
		Do("wait 0.1", "click 1", "wait 1.1", "move Crate2 20 2.5 -5");
		int once = Score;
		Assert.True(once > 0);
		// Lifting Crate2 off, setting it back and then dropping it leaves the score as it was, so
		// the trailer bonus is paid once and the ground penalty no longer follows.
		Do("move Crate2 20 6 -5", "move Crate2 20 2.5 -5", "move Crate2 3 0.4 15");
		Assert.Equal(once, Score);
	}

	[Fact]
	public void DrivingShowsDistanceCraneButtonArrowBonusAndHandbrake()
	{
		LoadLevel1();
		Assert.Contains("[CraneSwitch]", Screen);
		Do("click Gas");
		Assert.Contains("You must release the parking brake", Screen);
		Do("click OK", "click Handbrake");
		Assert.False(Get<AxisCarController>("Truck").handbrakestatus);
		Assert.Equal("handbrake_off", Get<Image>("Handbrake").sprite.name);
		Do("click Gas");
		Assert.DoesNotContain("parking brake", Screen);

		Do("move Truck 20 1 40");
		// The finish lies at z 80, so the truck at z 40 is 40 m off; the arrow floats at height 4
		// over the truck and points at the finish on the ground.
		Assert.Contains("Distance: 40 m", Screen);
		Assert.DoesNotContain("[CraneSwitch]", Screen);
		var arrow = Engine.Find("Arrow").transform;
		Near(new Vector3(20, 4, 40), arrow.position);
		Near((new Vector3(20, 0, 80) - arrow.position).normalized, arrow.forward);

		int driven = Score;
		// Driving alone adds nothing; crates carried at the loading offsets of -5 and -9 in z
		// raise the score, once.
		Do("move Truck 20 1 76");
		Assert.Equal(driven, Score);
		Do("move Crate1 20 2.5 71", "move Crate2 20 2.5 67");
		int bonus = Score;
		Assert.True(bonus > driven);
		Do("wait 1");
		Assert.Equal(bonus, Score);

		Do("move Truck 20 1 84", "click Next", "wait 1.1", "move Crate1 20 2.5 -5", "move Crate2 20 2.5 -9", "wait 2.1", "click OK", "move Truck -30 1 62");
		int nextLevel = Score;
		Do("move Crate1 -30 2.5 57", "move Crate2 -30 2.5 53");
		Assert.True(Score > nextLevel);
	}

	[Fact]
	public void ParkingFinishesTheLevelAndSavesProgress()
	{
		LoadLevel1();
		// Reaching z 84 ends level 1; its medal uses thresholds 600 and 400, so a score of 450
		// gives 2.
		Do("move Truck 20 1 84");
		int score = Score;
		Assert.Contains("You successfully completed this level", Screen);
		Assert.Contains("[Next]", Screen);
		Assert.Equal(score, GameStats.instance.GetLevelHighscore(1));
		Assert.Equal(1, GameStats.instance.GetLastLevelCompleted());
		Assert.Equal(score >= 600 ? 3 : score >= 400 ? 2 : 1, GameStats.instance.GetLevelMedal(1));

		string later = Printed("wait 3");
		Assert.Contains("ResultScore: " + score + " (red)", Screen);
		Assert.Contains("AdMob: an interstitial would show", later);
		Assert.Contains("GEAnim: MoreGamesPanel moves in", later);
	}

	[Fact]
	public void ParkingOnTheLastLevelFinishesAllLevels()
	{
		PlayerPrefs.SetInt("lastLevelCompleted", 2);
		Program.Start();
		Do("wait 0.1", "click 3", "wait 1.1", "move Truck 60 1 -56");
		Assert.Contains("YOU FINISHED ALL LEVELS", Screen);
		Assert.DoesNotContain("[Next]", Screen);
	}

	[Fact]
	public void TimerTurnsRedThenTimeRunsOut()
	{
		// Level 1 has 120 s: at 100 s 0:20 is still blue, at 111 s 0:09 is red, at 121 s time is
		// up.
		Do("click 1", "wait 100");
		Assert.Contains("Timer: 0:20 (blue)", Screen);
		Do("wait 11");
		Assert.Contains("Timer: 0:09 (red)", Screen);
		Do("wait 10");
		Assert.Contains("Time is Up. Try Again.", Screen);
		Assert.Contains("[Replay]", Screen);
	}

	[Fact]
	public void PauseStopsTimeUntilResumed()
	{
		// Pausing sets timeScale to 0, so the timer text stays put through two seconds of waiting
		// until Resume sets it back to 1.
		Do("click 1", "wait 1");
		Assert.Contains("MoreGamesPanel moves in", Printed("click Pause"));
		Assert.Contains("P A U S E D", Screen);
		Assert.Contains("[Resume]", Screen);
		Assert.Equal(0, Time.timeScale);
		string timer = Get<Text>("Timer").text;
		Do("wait 2");
		Assert.Equal(timer, Get<Text>("Timer").text);

		Do("click Resume", "wait 2");
		Assert.Equal(1, Time.timeScale);
		Assert.NotEqual(timer, Get<Text>("Timer").text);
		Do("key escape");
		Assert.Contains("P A U S E D", Screen);
	}

	[Fact]
	public void ReplayNextAndLevelsRestartAdvanceAndOpenTheMenu()
	{
		Do("click 1", "wait 121", "click Replay");
		Assert.DoesNotContain("Time is Up", Screen);
		Assert.Contains("Timer: 2:00", Screen);

		Do("wait 1.1", "move Truck 20 1 84", "click Next");
		Assert.Equal(2, LevelLogic.instance.currentLevelNumber);
		Assert.Contains("Timer: 2:30", Screen);

		Do("click Pause", "click Levels");
		Assert.Contains("[2]\n", Screen);
		Assert.DoesNotContain("P A U S E D", Screen);
	}

	[Fact]
	public void StartingALevelThatDoesNotExistChangesNothing()
	{
		Assert.Contains("Level #9 is not found", Printed("send Controller StartLevel 9"));
		Assert.Equal(0, LevelLogic.instance.currentLevelNumber);
		Assert.Contains("[1]\n", Screen);
	}

	[Fact]
	public void GameStatsKeepsMedalsAndHighScoresOnlyOnImprovement()
	{
		// Requirements 100, 200 and 300: a score of 250 meets two, so the medal is 2, and as the
		// first result it is a high score.
		var stats = new GameObject("Stats").AddComponent<GameStats>();
		var level = new GameObject("1").AddComponent<LevelScript>();
		level.scoringRequirements = new[] { 100, 200, 300 };

		stats.GetSetScore = 250;
		stats.LevelFinished(1, level);
		Assert.Equal(2, stats.GetMedal());
		Assert.True(stats.IsHighscore());
		Assert.Equal(1, stats.GetLastLevelCompleted());
		Assert.Contains("level1Highscore\tint\t250", System.IO.File.ReadAllText("PlayerPrefs.txt"));

		// The same 250 is no improvement and 50 meets nothing, so this run's medal is 0 while the
		// saved medal and high score stay; each of the three calls counts as a game played.
		stats.LevelFinished(1, level);
		Assert.False(stats.IsHighscore());
		stats.GetSetScore = 50;
		stats.LevelFinished(1, level);
		Assert.Equal(0, stats.GetMedal());
		Assert.Equal(2, stats.GetLevelMedal(1));
		Assert.Equal(250, stats.GetLevelHighscore(1));
		Assert.Equal(3, stats.GetGamesPlayed());

		stats.ResetGameProgress();
		Assert.Equal(0, stats.GetLevelHighscore(1));
		Assert.Equal(0, stats.GetGamesPlayed());
	}

	[Fact]
	public void MusicLoopsThroughThePlaylistAndEffectsPlayAtTheirVolume()
	{
		// The playlist switches to the harbour theme within 30 s and is back at the menu theme 45
		// s later.
		Assert.Contains("music: menu_theme", Screen);
		Do("wait 30");
		Assert.Contains("music: harbour_theme", Screen);
		Do("wait 45");
		Assert.Contains("music: menu_theme", Screen);

		Do("send Controller BonusEffect");
		Assert.Contains("sound: bonus at volume 1", Screen);
		Do("send Controller SoundCraneIleriGeri");
		Assert.Contains("sound: trolley_run at volume 0.5", Screen);
	}
}

/*
 * Plays single runs of the game through timed commands and checks the HUD, the game's statics and
 * the printed log: start screen, starting, steering, score milestones, the stunt, the look
 * animation, crashes and high scores, achievements, coins, pause and restart. Each test launches
 * afresh, so nothing carries over between tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
	/// <summary>
	/// Single throws unless exactly one HUD child has the name, so a missing or doubled title fails
	/// the test.
	/// </summary>
	static Transform Title(int number)
	{
		return Scenes.Hud.transform.Cast<Transform>().Single(t => t.name == "Title" + number);
	}

	[Fact]
	public void ScreenStartShowsTheScoresFadesInAndTheTutorialHidesTheIntroItems()
	{
		Game.LaunchAfterTutorial("HighScore = 120\nTotalCoins = 7\n");
		Assert.Equal("120", Scenes.Hud.HighScore.shownText);
		Assert.Equal("007", Scenes.Hud.TotalCoinsNumber.shownText);
		Assert.True(Scenes.Hud.FadeScreen.gameObject.activeSelf);
		Game.Run("wait 2");
		Assert.False(Scenes.Hud.FadeScreen.gameObject.activeSelf);
		Assert.True(Scenes.Hud.ToHideAfterStart[0].activeSelf);
		Game.Launch();
		Game.Run("wait 2");
		Assert.False(Scenes.Hud.ToHideAfterStart[0].activeSelf);
		Assert.True(Scenes.Hud.ToHideAfterStart[2].activeSelf);
	}

	[Fact]
	public void PlayGameStartsTheSkateTheCharacterAndAfterASecondTheControlsAndScore()
	{
		Game.LaunchAfterTutorial("CurrentCharName = Pigi\n");
		Game.Run("wait 1");
		// The first title rests at y 0 before play, and both titles sit at y 4 by 1.5 s after
		// PlayGame, checked to two decimals.
		Assert.Equal(0f, Title(1).localPosition.y, 2);
		string text = Game.Run("PlayGame", "wait 0.5");
		Assert.Contains("[sound] Skate (loop)", text);
		Assert.Contains("[sound] SoundManager.CrcAntPgFreBG (loop)", text);
		Assert.True(Gameplay.IsGameStarted);
		// At half a second the intro items are gone but the controls are not yet shown; by 1.5 s
		// the first four are, and the score and the stunt meter have started.
		Assert.False(Scenes.Hud.ToHideAfterStart[0].activeSelf);
		Assert.False(Scenes.Hud.ToShowAfterStart[0].activeSelf);
		Game.Run("wait 1");
		Assert.All(Scenes.Hud.ToShowAfterStart.Take(4), go => Assert.True(go.activeSelf));
		Assert.True(HUD2.Score > 0);
		Assert.True(Scenes.Hud.StuntMeter.dimensions.y > 0f);
		Assert.Equal(4f, Title(1).localPosition.y, 2);
		Assert.Equal(4f, Title(2).localPosition.y, 2);
	}

	[Fact]
	public void TouchesOnTheArrowsTurnTheSkaterAndNoTouchStraightensHim()
	{
		Game.LaunchAfterTutorial();
		Game.Run("PlayGame", "wait 1.5");
		Transform skater = Scenes.Player.transform;
		float z = skater.position.z;
		// Half a second on the left arrow must move the skater more than 0.5 toward +z and yaw him
		// to 330–345°, that is 15–30° to the negative side, with smoke playing; the right arrow
		// mirrors this.
		Game.Run("left 0.5");
		Assert.True(skater.position.z > z + 0.5f);
		Assert.InRange(skater.rotation.eulerAngles.y, 330f, 345f);
		Assert.True(Scenes.Hud.PlayerSmoke.Playing);
		z = skater.position.z;
		Game.Run("right 0.5");
		Assert.True(skater.position.z < z - 0.5f);
		Assert.InRange(skater.rotation.eulerAngles.y, 10f, 30f);
		Game.Run("wait 1");
		// A second with no touch must bring him back to within 0.1° of straight and must stop and
		// hide the smoke.
		Assert.True(Quaternion.Angle(skater.rotation, Quaternion.identity) < 0.1f);
		Assert.False(Scenes.Hud.PlayerSmoke.Playing);
		Assert.False(Scenes.Hud.PlayerSmoke.renderer.enabled);
	}

	[Fact]
	public void ScoreCheersOnlyAtMultiplesOfFiftyFlagsTheHighScoreAndStarsPassingIt()
	{
		Game.LaunchAfterTutorial("HighScore = 60\n");
		Game.Run("PlayGame", "wait 1.2");
		// The score climbs 2.5 a second here: 45 → 50 in 2 s gives one stars effect, one cheer and
		// the 50 milestone; 50 → 61 in 4.4 s passes the saved 60 for one more stars effect, with
		// no cheer because no multiple of 50 is crossed.
		HUD2.Score = 45;
		string text = Game.Run("wait 2");
		Assert.Equal(50, HUD2.Score);
		Assert.Equal(1, Game.Count(text, "[fx] Stars"));
		Assert.Equal(1, Game.Count(text, "[sound] SoundManager.CrowdCheer"));
		Assert.Equal("50", Scenes.Hud.MilestoneText.shownText);
		Assert.True(Scenes.Hud.HighScoreFlag.activeSelf);
		text = Game.Run("wait 4.4");
		Assert.Equal(61, HUD2.Score);
		Assert.Equal(1, Game.Count(text, "[fx] Stars"));
		Assert.DoesNotContain("CrowdCheer", text);
	}

	[Fact]
	public void FullStuntMeterAndTheStuntButtonGiveThreeCoins()
	{
		Game.LaunchAfterTutorial();
		Game.Run("PlayGame", "wait 12");
		// The meter is not full 12 s into the run but is by 13 s, which brings up the stunt button
		// and its popup sound.
		Assert.False(Player.IsStuntReady);
		string text = Game.Run("wait 1");
		Assert.True(Player.IsStuntReady);
		Assert.True(Scenes.Hud.ToShowAfterStart[4].activeSelf);
		Assert.Contains("[sound] SoundManager.StuntPopup", text);
		// During the stunt, time runs at half speed and the third control is hidden; 2.1 s later
		// time is back to 1, three coins are paid, the meter is below 100 and the control is back.
		text = Game.Run("stunt");
		Assert.Contains("[anim] Player: Stunt", text);
		Assert.Equal(0.5f, Time.timeScale);
		Assert.False(Scenes.Hud.ToShowAfterStart[2].activeSelf);
		text = Game.Run("wait 2.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(3, GameConstant.TotalCoins);
		Assert.Equal("003", Scenes.Hud.TotalCoinsNumber.shownText);
		Assert.Contains("[sound] SoundManager.AfterStunt", text);
		Assert.False(Player.IsStuntReady);
		Assert.True(Scenes.Hud.StuntMeter.dimensions.y < 100f);
		Assert.True(Scenes.Hud.ToShowAfterStart[2].activeSelf);
	}

	[Fact]
	public void StuntButtonBeforeTheMeterIsFullDoesNothing()
	{
		Game.LaunchAfterTutorial();
		Game.Run("PlayGame", "wait 2");
		Scenes.Player.SendMessage("PerformStunt");
		string text = Game.Run("wait 3");
		Assert.DoesNotContain("Stunt", text);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, GameConstant.TotalCoins);
	}

	[Fact]
	public void LookAnimationComesBackEveryFifteenToTwentyFiveSeconds()
	{
		Game.LaunchAfterTutorial("CurrentCharName = Psyclestrong\n");
		string text = Game.Run("PlayGame", "wait 8");
		// The line is counted with its newline so that only whole log lines match: one look within
		// 8 s, none from 8 to 23 s, and one from 23 to 37 s.
		Assert.Equal(1, Game.Count(text, "[anim] Psyclestrong: LookingCamera\n"));
		text = Game.Run("wait 15");
		Assert.Equal(0, Game.Count(text, "[anim] Psyclestrong: LookingCamera\n"));
		text = Game.Run("wait 14");
		Assert.Equal(1, Game.Count(text, "[anim] Psyclestrong: LookingCamera\n"));
	}

	[Fact]
	public void CrashEndsTheGameOnceAndSavesANewHighScore()
	{
		Game.LaunchAfterTutorial("HighScore = 3\n");
		Game.Run("PlayGame", "wait 3");
		string text = Game.Run("crash", "crash", "wait 1.5");
		Assert.True(Player.IsGameOver);
		Assert.Equal(1, Game.Count(text, "[sound] SoundManager.CrashMain"));
		Assert.Contains("[fx] Explosion", text);
		Assert.Contains("[sound] Skate stops", text);
		Assert.True(Scenes.Hud.LosePopup.activeSelf);
		Assert.False(Camera.main.GetComponent<SmoothCameraFollow2D>().enabled);
		// The run's score beats the saved 3, so it becomes the high score and its text, and two
		// more seconds leave it unchanged because scoring has stopped.
		int score = HUD2.Score;
		Assert.True(score > 3);
		Assert.Equal(score, GameConstant.HighScore);
		Assert.Equal(score.ToString(), Scenes.Hud.HighScore.shownText);
		Game.Run("wait 2");
		Assert.Equal(score, HUD2.Score);
	}

	[Fact]
	public void CrashBelowTheHighScoreKeepsIt()
	{
		Game.LaunchAfterTutorial("HighScore = 500\n");
		Game.Run("PlayGame", "wait 3", "crash", "wait 1.5");
		Assert.Equal(500, GameConstant.HighScore);
		Assert.Equal("500", Scenes.Hud.HighScore.shownText);
	}

	[Fact]
	public void AchievementsAndTheLeaderboardOnlyWhenSignedIn()
	{
		Game.LaunchAfterTutorial();
		Game.Run("PlayGame", "wait 1.5");
		HUD2.Score = 250;
		Player.TotalStuntsPerformed = 4;
		Player.TotalCoinsCollected = 20;
		// The first run, without sign-in, must log nothing for Google Play; the only sign-in step
		// before the second run is ShowAchievements, and the second crash must then report the
		// achievements and the score.
		Assert.DoesNotContain("[google play]", Game.Run("StuntIsOver", "crash", "wait 1.5"));
		Game.Run("RestartLevel", "wait 1.5", "ShowAchievements", "PlayGame", "wait 1.5");
		string text = Game.Run("StuntIsOver");
		HUD2.Score = 350;
		text += Game.Run("crash", "wait 1.5");
		Assert.Contains("ACHIEVEMENT_ID_STUNTS_5", text);
		Assert.DoesNotContain("ACHIEVEMENT_ID_STUNTS_10", text);
		Assert.Contains("ACHIEVEMENT_ID_COINS_25", text);
		Assert.Contains("ACHIEVEMENT_ID_SCORE_300", text);
		Assert.DoesNotContain("ACHIEVEMENT_ID_SCORE_400", text);
		Assert.Contains("score 350 submitted to LEADERBOARD_ID_HIGH_SCORE", text);
	}

	[Fact]
	public void CoinAddsToTheTotalAndTheHud()
	{
		Game.LaunchAfterTutorial("TotalCoins = 4\n");
		Game.Run("PlayGame", "wait 1.5", "coin");
		Assert.Equal(5, GameConstant.TotalCoins);
		Assert.Equal(1, Player.TotalCoinsCollected);
		Assert.Equal("005", Scenes.Hud.TotalCoinsNumber.shownText);
		Assert.False(Scenes.Coin.gameObject.activeSelf);
	}

	[Fact]
	public void PauseAndLosingFocusStopTimeAndTheSkateAndRecording()
	{
		Game.LaunchAfterTutorial();
		// Recording is started first so the pause can be seen to pause it too; while paused, two
		// seconds of waiting leave the score as it was, and losing focus pauses the same way.
		Game.Run("PlayGame", "wait 1.5", "ToggleEPRecording");
		string text = Game.Run("PauseLevelToggle");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Scenes.Hud.PausePopup.activeSelf);
		Assert.Contains("[sound] Skate paused", text);
		Assert.Contains("[everyplay] recording paused", text);
		int score = HUD2.Score;
		Game.Run("wait 2");
		Assert.Equal(score, HUD2.Score);
		text = Game.Run("PauseLevelToggle");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Scenes.Hud.PausePopup.activeSelf);
		Assert.Contains("[sound] Skate (loop)", text);
		Assert.Contains("[everyplay] recording resumed", text);
		Game.Run("focus false");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Scenes.Hud.PausePopup.activeSelf);
	}

	[Fact]
	public void RestartLevelShowsLoadingAndLoadsAFreshGame()
	{
		Game.LaunchAfterTutorial();
		Game.Run("PlayGame", "wait 3", "crash", "wait 1.5");
		// The old HUD is kept so its Loading... text can be read; after the reload, Scenes.Hud is
		// a new one and the run's statics read as new.
		HUD2 before = Scenes.Hud;
		Game.Run("RestartLevel");
		Assert.Equal("Loading...", before.BottomText.shownText);
		string text = Game.Run("wait 1.5");
		Assert.Contains("[scene] Gameplay", text);
		Assert.NotSame(before, Scenes.Hud);
		Assert.False(Player.IsGameOver);
		Assert.False(Gameplay.IsGameStarted);
		Assert.Equal(0, HUD2.Score);
		Assert.False(Scenes.Hud.LosePopup.activeSelf);
		Assert.Contains("[sound] Skate (loop)", Game.Run("PlayGame"));
	}
}

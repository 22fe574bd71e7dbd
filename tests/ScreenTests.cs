/*
 * Checks the screens around play through the same launch-and-command harness: settings and credits
 * with the back key, sound, the sixteen languages, the store and character pages, the tutorial
 * from start to end, outgoing links, sign-in before the leaderboard, and video recording and
 * sharing.
 */
using System.Collections.Generic;
using System.Linq;
using SmartLocalization;
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void SettingsOpenAndCloseAndTheBackKeyReturnsFromCredits()
	{
		Game.LaunchAfterTutorial();
		Game.Run("OpenCloseSettings");
		Assert.True(Scenes.Hud.SettingsMenu.activeSelf);
		Assert.True(Scenes.Hud.BackToIntroButton.activeSelf);
		Assert.Equal("Btn_Sound1", Scenes.Hud.SoundBtn.spriteName);
		Game.Run("OpenCredits");
		Assert.True(Scenes.Hud.CreditsScreen.activeSelf);
		Assert.False(Scenes.Hud.SettingsMenu.activeSelf);
		Game.Run("back");
		Assert.True(Scenes.Hud.SettingsMenu.activeSelf);
		Assert.False(Scenes.Hud.CreditsScreen.activeSelf);
		// With the menu still open, OpenCloseSettings now shows the settings popup, and back from
		// that popup leads to the lose popup.
		Game.Run("OpenCloseSettings");
		Assert.True(Scenes.Hud.SettingsPopup.activeSelf);
		Game.Run("back");
		Assert.False(Scenes.Hud.SettingsPopup.activeSelf);
		Assert.True(Scenes.Hud.LosePopup.activeSelf);
	}

	[Fact]
	public void ToggleSoundIsSavedAndSilencesWhatAlreadyPlays()
	{
		Game.LaunchAfterTutorial("CurrentCharName = Pigi\n");
		Game.Run("PlayGame", "wait 1");
		string text = Game.Run("ToggleSound");
		// Turning sound off is kept in GameConstant, shows the button's second sprite and sets the
		// listener volume to 0, after which 30 s of play print no sound line; turning it on again
		// restores volume 1.
		Assert.False(GameConstant.IsSoundEnabled);
		Assert.Equal("Btn_Sound2", Scenes.Hud.SoundBtn.spriteName);
		Assert.Contains("[sound] off", text);
		Assert.Equal(0f, AudioListener.volume);
		Assert.DoesNotContain("[sound]", Game.Run("wait 30"));
		Game.Run("ToggleSound");
		Assert.True(GameConstant.IsSoundEnabled);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void EachLanguageIsSavedSwitchesTheTextsAndMovesTheBorder()
	{
		Game.LaunchAfterTutorial();
		string[] changes = { "English", "Spanish", "Indo", "Japanese", "Dutch", "Portugese", "Polish", "Korean", "French", "Italian", "Turkish", "SimChinese", "German", "Swedish", "Russian", "TradChinese" };
		HashSet<string> recordTexts = new HashSet<string>();
		HashSet<Vector2> borders = new HashSet<Vector2>();
		foreach (string change in changes)
		{
			// Each change waits 0.4 s for the border to settle, and reopening the languages screen
			// must put the border at that same spot to three decimals.
			Game.Run("ChangeTo" + change, "wait 0.4");
			Assert.Equal(GameConstant.CurrentLanguage, LanguageManager.Instance.CurrentlyLoadedCulture);
			Vector3 tweened = Scenes.Hud.SelectedLangBorder.localPosition;
			Game.Run("OpenLanguages");
			Assert.Equal(tweened.x, Scenes.Hud.SelectedLangBorder.localPosition.x, 3);
			Assert.Equal(tweened.y, Scenes.Hud.SelectedLangBorder.localPosition.y, 3);
			// Spots are rounded to two decimals, so two spots that differ only further down count
			// once and cannot make up the sixteen.
			borders.Add(new Vector2((float)System.Math.Round(tweened.x, 2), (float)System.Math.Round(tweened.y, 2)));
			Game.Run("ShowEPpopup");
			recordTexts.Add(Scenes.Hud.EPRecordText.shownText);
		}
		// Sixteen distinct record texts and border spots mean every language loaded its own texts
		// and has its own border place.
		Assert.Equal(16, recordTexts.Count);
		Assert.Equal(16, borders.Count);
	}

	[Fact]
	public void StoreAndCharacterScreensOpenOnTheirPagesAndClose()
	{
		Game.LaunchAfterTutorial();
		Game.Run("wait 2", "OpenStore");
		Transform store = Scenes.Hud.StoreScreen.transform;
		Assert.True(Scenes.Hud.StoreCamera.activeSelf);
		// OpenStore lands on the deals page and hides every intro item; back restores them, and
		// OpenCharacterSelectScreen lands on the characters page with ShouldOpenChars left false.
		Assert.True(store.Cast<Transform>().Single(t => t.name == "DealsPage").gameObject.activeSelf);
		Assert.All(Scenes.Hud.ToHideAfterStart, go => Assert.False(go.activeSelf));
		Game.Run("back");
		Assert.False(Scenes.Hud.StoreCamera.activeSelf);
		Assert.All(Scenes.Hud.ToHideAfterStart, go => Assert.True(go.activeSelf));
		Game.Run("OpenCharacterSelectScreen");
		Assert.True(store.Cast<Transform>().Single(t => t.name == "CharactersPage").gameObject.activeSelf);
		Assert.False(StoreSelect.ShouldOpenChars);
		Game.Run("back", "OpenDealsCoins");
		Assert.True(store.Cast<Transform>().Single(t => t.name == "DealsPage").gameObject.activeSelf);
		Game.Run("CloseStore");
		Assert.All(Scenes.Hud.ToHideAfterStart, go => Assert.True(go.activeSelf));
		// These screens are switched on directly; each close or back command must switch its own
		// screen off, with CloseCSDialog also showing the lose popup and BackToLose the restart
		// button.
		Scenes.Hud.CharacterSelectCamera.SetActive(true);
		Game.Run("CloseCSDialog");
		Assert.False(Scenes.Hud.CharacterSelectCamera.activeSelf);
		Assert.True(Scenes.Hud.LosePopup.activeSelf);
		Scenes.Hud.CharacterSelectCamera.SetActive(true);
		Game.Run("CloseCSScreen");
		Assert.False(Scenes.Hud.CharacterSelectCamera.activeSelf);
		Scenes.Hud.GetCharacterScreen.SetActive(true);
		Game.Run("BackToLose");
		Assert.False(Scenes.Hud.GetCharacterScreen.activeSelf);
		Assert.True(Scenes.Hud.GameLoseRestartBtn.activeSelf);
	}

	[Fact]
	public void TutorialRunsToItsEndAndTheGameGoesOn()
	{
		Game.Launch();
		// Without IsTutOver in the prefs, the first PlayGame starts the tutorial: the left hint by
		// 2.5 s, the right hint by 6.5 s, and by 10.7 s the coin bases, with the score still 0.
		Game.Run("wait 1", "PlayGame", "wait 2.5");
		Assert.Equal("Tap here to turn left", Scenes.Hud.TutText.shownText);
		Assert.True(Scenes.Hud.TutFadeScreen.activeSelf);
		Game.Run("wait 4");
		Assert.Equal("Tap here to turn right", Scenes.Hud.TutText.shownText);
		Game.Run("wait 4.2");
		Assert.All(Scenes.Hud.CoinsCollectBase, go => Assert.True(go.activeSelf));
		Assert.Equal(0, HUD2.Score);
		// Taking the coin brings the coins hint within a second, and 2.5 s later the stunt hint
		// with the stunt button up while the game proper has not started; the stunt starts it.
		Game.Run("coin", "wait 1");
		Assert.Equal("Collect coins to unlock new characters", Scenes.Hud.TutText.shownText);
		Game.Run("wait 2.5");
		Assert.Equal("Tap to perform a stunt!", Scenes.Hud.TutText.shownText);
		Assert.True(Scenes.Hud.ToShowAfterStart[4].activeSelf);
		Assert.False(Gameplay.IsGameStarted);
		Game.Run("stunt", "wait 1.2");
		Assert.Equal("Well done! You are ready to skate", Scenes.Hud.TutText.shownText);
		Assert.True(Gameplay.IsGameStarted);
		// Four seconds after the closing hint, the tutorial is saved as over, its done event is
		// sent, every tutorial object compares equal to null and the score is running.
		string text = Game.Run("wait 4");
		Assert.True(GameConstant.IsTutOver);
		Assert.Contains("[adjust] ADJUST_EVENT_TOKEN_TUTORIAL_DONE", text);
		Assert.All(Camera.main.GetComponent<Gameplay>().TutObjects, go => Assert.True(go == null));
		Assert.True(HUD2.Score > 0);
		Assert.True(Scenes.Hud.ToShowAfterStart[3].activeSelf);
	}

	[Fact]
	public void LinksOpenTheirAddresses()
	{
		Game.LaunchAfterTutorial();
		string text = Game.Run("OpenMoreGames", "OpenTwitterIxvalix", "OpenTwitterZalrator", "OpenTwitterGalnedor", "OpenTwitterRallelix", "OpenTwitterSL", "OpenFacebookSL");
		// Seven link commands give seven open lines: one store search, five to one social site and
		// one to another.
		Assert.Equal(7, Game.Count(text, "[open] "));
		Assert.Contains("[open] market://search", text);
		Assert.Equal(5, Game.Count(text, "[open] http://mobile.twitter.com/"));
		Assert.Contains("[open] https://m.facebook.com/", text);
	}

	[Fact]
	public void GooglePlaySignsInFirstThenShowsTheLeaderboardAndAchievements()
	{
		Game.LaunchAfterTutorial();
		string text = Game.Run("ShowLeaderboard");
		// The first ShowLeaderboard only signs in; the second, once signed in, shows the
		// high-score board.
		Assert.Contains("[google play] signed in", text);
		Assert.DoesNotContain("[google play] leaderboard", text);
		Assert.Contains("[google play] leaderboard LEADERBOARD_ID_HIGH_SCORE", Game.Run("ShowLeaderboard"));
		Assert.Contains("[google play] achievements", Game.Run("ShowAchievements"));
	}

	[Fact]
	public void EveryplayRecordsSharesAndCountsEachUploadOnce()
	{
		Game.LaunchAfterTutorial();
		string text = Game.Run("ShareEPVideo");
		Assert.Equal("No Video Recorded", Scenes.Hud.BottomText.shownText);
		Assert.DoesNotContain("[everyplay]", text);
		Game.Run("ShowEPpopup");
		Assert.True(Scenes.Hud.EPPopup.activeSelf);
		Assert.Equal("Btn_Start", Scenes.Hud.EPRecButton.spriteName);
		Game.Run("ToggleEPRecording");
		Assert.True(Everyplay.IsRecording());
		Assert.Equal("Btn_Stop", Scenes.Hud.EPRecButton.spriteName);
		Game.Run("PlayGame", "wait 3", "crash");
		// The crash ends the recording and flags a video as recorded, after which ShowVideo and
		// ShowEPVideos act on it.
		Assert.False(Everyplay.IsRecording());
		Assert.True(HUD2.IsEveryplayVideoRecorded);
		Assert.Contains("[everyplay] playing the last recording", Game.Run("ShowVideo"));
		Assert.Contains("[everyplay] video list", Game.Run("ShowEPVideos"));
		text = Game.Run("ToggleEPRecording", "ShowEverplaySharing");
		Assert.Contains("[everyplay] video shared", text);
		Assert.Contains("[adjust] ADJUST_EVENT_TOKEN_VIDEO_SHARED", text);
		// The upload-complete line must appear exactly once for this share, and once again for the
		// ShareEPVideo after the restart.
		Assert.Equal(1, Game.Count(text, "Everyplay Upload / Status / Completed"));
		text = Game.Run("RestartLevel", "wait 1.5", "ShareEPVideo");
		Assert.Equal(1, Game.Count(text, "Everyplay Upload / Status / Completed"));
	}
}

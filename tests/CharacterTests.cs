/*
 * Checks how the character named in the prefs themes the level at launch and what a run with that
 * character then plays: water colour, which scenery field shows, the looping music, the look
 * animation, the idle clip and a crash with no error. NoSegRind and Screamer get extra tests for
 * their crowd bases, boat, crowd sound and crash.
 */
using UnityEngine;
using Xunit;

public class CharacterTests
{
	/// <summary>
	/// Each row gives the character, its music clip, the water colour as 0–255 channels, the one
	/// scenery field that must be active (null means all three off) and the idle clip (null means
	/// it is not checked).
	/// </summary>
	[Theory]
	[InlineData("NoSegRind", "ChineseBG", 40, 20, 20, null, "Idle")]
	[InlineData("Ollieonidas", "OlliRoyalKingBG", 0, 231, 106, "Greenery", "Idle2")]
	[InlineData("Pelvis_Stressllie", "JnnyChfPsycRckstrClbBG", 0, 231, 106, "Greenery", "Idle")]
	[InlineData("Pigi", "CrcAntPgFreBG", 10, 185, 255, null, "Idle")]
	[InlineData("Poop", "BunnieEggPoopudBG", 10, 185, 255, null, "Idle")]
	[InlineData("Psyclestrong", "JnnyChfPsycRckstrClbBG", 105, 70, 43, "Sand", "Idle")]
	[InlineData("Puckman", "SportsBG", 126, 194, 231, "Snow", "Idle")]
	[InlineData("Revengebambo", "RamboIdle", 10, 185, 255, null, "Idle")]
	[InlineData("Robogrind", "RobogrindBG", 10, 185, 255, null, "Idle")]
	[InlineData("RoyalGun", "OlliRoyalKingBG", 10, 185, 255, null, "Idle")]
	[InlineData("Scarfaceplant", "ZmSkltonScrmrSkatnMumyScarBG", 0, 231, 106, "Greenery", "Idle")]
	[InlineData("Screamer", "ZmSkltonScrmrSkatnMumyScarBG", 40, 20, 20, "Greenery", null)]
	public void CurrentCharacterThemesTheLevelPlaysItsMusicLooksAndReactsToTheCrash(string name, string music, int r, int g, int b, string scenery, string idle)
	{
		Game.LaunchAfterTutorial("CurrentCharName = " + name + "\n");
		Gameplay gameplay = Camera.main.GetComponent<Gameplay>();
		Color water = gameplay.WaterBaseMaterial.color;
		// Channels are scaled to 0–255 and rounded before comparing, so a channel of 0.7255 reads
		// as 185.
		Assert.Equal(new[] { r, g, b }, new[] { (int)System.Math.Round(water.r * 255), (int)System.Math.Round(water.g * 255), (int)System.Math.Round(water.b * 255) });
		foreach (GameObject field in new[] { gameplay.Snow, gameplay.Greenery, gameplay.Sand })
			Assert.Equal(field.name == scenery, field.activeSelf);
		// An empty Run drains what the launch printed, so the error check at the end covers the
		// whole session.
		string text = Game.Run();
		text += Game.Run("PlayGame", "wait 1");
		Assert.Contains("[sound] SoundManager." + music + " (loop)", text);
		// The look animation must have played within 15 s of PlayGame, and the idle clip within
		// about 40 s.
		text += Game.Run("wait 14");
		if (name != "Poop")
			Assert.Contains("[anim] " + name + ": LookingCamera", text);
		text += Game.Run("wait 25");
		if (idle != null)
			Assert.Contains("[sound] " + name + "." + idle, text);
		text += Game.Run("crash", "wait 1");
		Assert.True(Player.IsGameOver);
		Assert.DoesNotContain("[error]", text);
	}

	[Fact]
	public void NoSegRindKeepsOneMovedCrowdBaseAndChineseBoats()
	{
		Game.LaunchAfterTutorial("CurrentCharName = NoSegRind\n");
		Gameplay gameplay = Camera.main.GetComponent<Gameplay>();
		// Only the first crowd base stays, carrying the third special mesh at x −1.09 to three
		// decimals; the other two compare equal to null, which the Object stub's == also gives for
		// destroyed objects.
		Assert.Same(gameplay.CrowdBasesSpecial[2], Scenes.Player.CrowdBase[0].GetComponent<MeshFilter>().mesh);
		Assert.Equal(-1.09f, Scenes.Player.CrowdBase[0].transform.localPosition.x, 3);
		Assert.True(Scenes.Player.CrowdBase[1] == null && Scenes.Player.CrowdBase[2] == null);
		Assert.Same(Scenes.Boat.GetComponent<Boat>().ChineseBoat, Scenes.Boat.GetComponent<MeshFilter>().mesh);
		Assert.Equal(58, (int)System.Math.Round(gameplay.WavesMaterial.color.r * 255));
	}

	[Fact]
	public void ScreamerRestylesTheCrowdCheersWithGhostsAndDoesNotExplode()
	{
		Game.LaunchAfterTutorial("CurrentCharName = Screamer\n");
		Gameplay gameplay = Camera.main.GetComponent<Gameplay>();
		Assert.Same(gameplay.CrowdBasesSpecial[0], Scenes.Player.CrowdBase[0].GetComponent<MeshFilter>().mesh);
		Assert.Same(gameplay.CrowdBasesSpecial[1], Scenes.Player.CrowdBase[2].GetComponent<MeshFilter>().mesh);
		Assert.Equal(0.366f, Scenes.Player.CrowdBase[2].transform.localPosition.x, 3);
		Assert.True(Scenes.Boat == null);
		Game.Run("PlayGame", "wait 1.2");
		// With the score at 49, the next 0.4 s is expected to reach 50, where Screamer's own crowd
		// clip must play.
		HUD2.Score = 49;
		Assert.Contains("[sound] Screamer.Screamer_CrowdPass", Game.Run("wait 0.4"));
		string text = Game.Run("crash", "wait 1");
		Assert.Contains("[sound] Screamer.Screamer_Crash", text);
		Assert.DoesNotContain("[fx] Explosion", text);
	}
}

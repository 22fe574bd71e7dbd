/*
 * Checks start-up through Game.Launch in two cases: a first launch with no saved text, and a
 * launch from saved key-value lines. Each case is followed by assertions on GameConstant values
 * and on the Splash character and skateboard lists.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SplashTests
{
	[Fact]
	public void FirstLaunchWritesTheDefaultsSortsTheListsAndLoadsGameplay()
	{
		Game.Launch();
		Assert.True(GameConstant.IsSoundEnabled);
		// Each default-unlocked character and skateboard name must be stored as a true flag.
		foreach (string name in new[] { "Mac", "Hooper", "Random", "Aqua Breeze", "Monster Bolt" })
			Assert.True(GameConstant.GetBool(name));
		Assert.Equal("Mac", GameConstant.CurrentCharName);
		Assert.Equal("Aqua Breeze", GameConstant.CurrentSkateName);
		Assert.Equal("en", GameConstant.CurrentLanguage);
		Assert.Equal(1, GameConstant.GameplayCount);
		// Distinct drops repeated names before the ordered comparison, so only each name's first
		// appearance counts.
		Assert.Equal(new[] { "Mac", "Hooper" }, Splash.UnlockedCharacters.Select(c => c.name).Distinct());
		Assert.Contains(Splash.LockedCharacters, c => c.name == "Pigi");
		Assert.Equal(new[] { "Ollieonidas", "Revengebambo", "Screamer" }, Splash.LockedSpecialCharacters.Select(c => c.name));
		Assert.Equal(new[] { "Aqua Breeze", "Monster Bolt" }, Splash.UnlockedSkateboards.Select(c => c.name));
		Assert.Equal(3, Splash.AllSkateboards.Count);
		Assert.Equal(14, Splash.AllCharacters.Select(c => c.name).Distinct().Count());
		Assert.Equal(3, Splash.CharactersModel.Count);
		Assert.Contains("[scene] Gameplay", Game.Run());
		Assert.NotNull(Camera.main.GetComponent<Gameplay>());
	}

	[Fact]
	public void LaterLaunchKeepsTheSavedChoicesAndCountsThePlay()
	{
		// Saved text holds one key = value pair per line, and 0 and 1 act as false and true.
		Game.Launch("GameplayCount = 3\nIsSoundEnabled = 0\nCurrentCharName = Pigi\nPigi = 1\nScreamer = 1\n");
		Assert.False(GameConstant.IsSoundEnabled);
		Assert.False(GameConstant.GetBool("Mac"));
		// A saved count of 3 becomes 4, so the launch adds one play.
		Assert.Equal(4, GameConstant.GameplayCount);
		Assert.Equal(new[] { "Pigi", "Screamer" }, Splash.UnlockedCharacters.Select(c => c.name).Distinct());
		// Exactly one child of the player's Characters transform is active, and it is the saved
		// CurrentCharName.
		Assert.True(Scenes.Player.Characters.Cast<Transform>().Single(t => t.gameObject.activeSelf).name == "Pigi");
	}
}

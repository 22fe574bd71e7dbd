/*
 * Exercises the in-app store through Game.Launch and Game.Run by reading the returned log text and
 * the saved unlock flags. The optional second Launch argument adds billing purchases or makes the
 * connection fail before the run is checked.
 */
using UnityEngine;
using Xunit;

public class StoreTests
{
	[Fact]
	public void StoreConnectsOnStartWithNoPurchase()
	{
		Game.Launch();
		string text = Game.Run();
		Assert.True(inAppPurchases.isInited);
		// The three store log lines must appear in this order: connecting, setup, then product
		// retrieval.
		Assert.True(text.IndexOf("[store] connecting") < text.IndexOf("[store] Setup successful") && text.IndexOf("[store] Setup successful") < text.IndexOf("[store] products retrieved"));
		Assert.DoesNotContain("Your purchases are restored", text);
		// A run with no purchases logs the success analytics event exactly twice.
		Assert.Equal(2, Game.Count(text, "[unity analytics] Restore Purchase {Status: Success}"));
		Assert.True(GameConstant.isRestoredPurcases);
	}

	[Fact]
	public void StoreUnlocksPurchasesConsumesDealPacksAndSaysSoOnce()
	{
		Game.Launch("", () =>
		{
			AndroidInAppPurchaseManager.instance.inventory.purchases.Add(new BillingPurchase { SKU = inAppPurchases.BuyPigi });
			AndroidInAppPurchaseManager.instance.inventory.purchases.Add(new BillingPurchase { SKU = inAppPurchases.BuyDealPack2 });
		});
		string text = Game.Run();
		Assert.True(GameConstant.GetBool("Pigi"));
		Assert.False(GameConstant.GetBool("Poop"));
		// After the run, the deal pack SKU no longer counts as purchased, while Pigi stays
		// unlocked.
		Assert.False(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(inAppPurchases.BuyDealPack2));
		Assert.Equal(1, Game.Count(text, "[dialog] Info: Your purchases are restored"));
		// A second restore in the same session does not show the restored dialog again.
		Assert.DoesNotContain("Your purchases are restored", Game.Run("RestorePurchases", "wait 1"));
	}

	[Fact]
	public void RestorePurchasesShowsItsPopupUnlocksBySkuAndClosesThePopup()
	{
		Game.LaunchAfterTutorial();
		AndroidInAppPurchaseManager.instance.inventory.purchases.Add(new BillingPurchase { SKU = inAppPurchases.BuyScreamer });
		string text = Game.Run("RestorePurchases");
		Assert.Equal("Restoring purchases...", Scenes.Hud.BottomText.shownText);
		text += Game.Run("wait 0.5");
		// Half a second in, the popup sits at y 0, and after the restore it is back at -6.
		Assert.Equal(0f, Scenes.Hud.BottomPopup.transform.localPosition.y, 2);
		text += Game.Run("wait 1.5");
		Assert.True(GameConstant.GetBool("Screamer"));
		Assert.Contains("[dialog] Connection Responce: 0", text);
		Assert.Equal("Purchases restored!", Scenes.Hud.BottomText.shownText);
		Assert.Equal(-6f, Scenes.Hud.BottomPopup.transform.localPosition.y, 2);
	}

	[Fact]
	public void RestorePurchasesWithoutAConnectionSaysItFailed()
	{
		Game.LaunchAfterTutorial("", () => AndroidInAppPurchaseManager.ConnectionFails = true);
		Assert.False(inAppPurchases.isInited);
		string text = Game.Run("RestorePurchases", "wait 2");
		// A failed connection logs response code 3, where a successful restore logs 0.
		Assert.Contains("[dialog] Connection Responce: 3", text);
		Assert.Contains("Restore Purcase / Status / Failed", text);
		Assert.Equal("Restore failed", Scenes.Hud.BottomText.shownText);
		Assert.Equal(-6f, Scenes.Hud.BottomPopup.transform.localPosition.y, 2);
	}
}

// Buying the full game through the billing stand-in (it answers unpaid unless the test says otherwise), and the video ad.
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// Exercises the in-app purchase and video-ad paths through the Game harness. Tests tap the buy
/// buttons, or set owned purchases on GoogleIAB, or call GoogleIABManager.purchaseSucceeded
/// directly. They then read the store, review and ad lines in game.Output and check isunlocked, the
/// purchase message sprite and the loaded scene. Unlock is the product id this game accepts;
/// another game's id leaves it locked.
/// </summary>
public class StoreTests
{
	const string Unlock = "com.lanrodex.cars3d.unlock";

	/// <summary>
	/// Counts whole review prompts, title and message up to the newline, so tests can see that none
	/// appear before a purchase and exactly one appears after it.
	/// </summary>
	static int Reviews(string output)
	{
		return Regex.Matches(output, @"\[review\] Do you like this game\? \| Please review the game if you do!\n").Count;
	}

	[Theory]
	[InlineData("obj06")]
	[InlineData("remove_ads")]
	public void BuyingIsAnsweredUnpaidAndThePuzzlesStayLocked(string button)
	{
		using (Game game = new Game().Saved("removeadsactiv", 1))
		{
			game.Menu("b01");
			Assert.Contains("[store] init", game.Output);
			game.Do("tap " + button, "wait 0.2");
			Assert.Contains("[store] purchase " + Unlock, game.Output);
			// The purchase panel sits at y 0 with message animation "1"; after six more seconds
			// the message is hidden, isunlocked is still 0 and the menu scene is unchanged.
			Assert.Equal(0f, Game.At("buyme_container").y);
			Assert.False(Game.Sprite("inappmessagesprites0").hidden);
			Assert.Equal("1", Game.Sprite("inappmessagesprites0").animation);
			game.Do("wait 6");
			Assert.True(Game.Sprite("inappmessagesprites0").hidden);
			Assert.Equal(0, PlayerPrefs.GetInt("isunlocked"));
			Assert.Equal("b01_mainmenu", Application.loadedLevelName);
		}
	}

	[Fact]
	public void StoreNotReadyShowsTheErrorAfterFiveSeconds()
	{
		using (Game game = new Game())
		{
			// With the amazon store never ready, nothing shows after 4 seconds; by 5.2 seconds
			// message animation "0" appears, and no purchase was ever requested.
			game.Menu("b01", "amazon").Do("tap obj06", "wait 4");
			Assert.Null(Game.Sprite("inappmessagesprites0").animation);
			game.Do("wait 1.2");
			Assert.False(Game.Sprite("inappmessagesprites0").hidden);
			Assert.Equal("0", Game.Sprite("inappmessagesprites0").animation);
			Assert.DoesNotContain("[store] purchase", game.Output);
		}
	}

	[Theory]
	[InlineData(Unlock, 1)]
	[InlineData("com.lanrodex.oceanpuzzle.unlock", 0)]
	public void OwnedPurchaseOfThisGameUnlocksAtStart(string sku, int unlocked)
	{
		using (Game game = new Game())
		{
			// Added before the menu loads, so the owned purchase is seen at start.
			GoogleIAB.owned.Add(new GooglePurchase { productId = sku, purchaseState = GooglePurchaseState.Purchased });
			game.Menu("b01");
			Assert.Equal(unlocked, PlayerPrefs.GetInt("isunlocked"));
		}
	}

	[Fact]
	public void PurchaseSuccessUnlocksWithFireworksAndAsksForAReviewLater()
	{
		using (Game game = new Game().Saved("tutorial5", 1))
		{
			game.Menu("b01").Do("tap obj06", "wait 0.2");
			// Fires the success callback by hand; one second later the game is unlocked, local
			// notifications are blocked and the first buy star shows, with the last following a
			// second after.
			GoogleIABManager.purchaseSucceeded(new GooglePurchase { productId = Unlock, purchaseState = GooglePurchaseState.Purchased });
			game.Do("wait 1");
			Assert.Equal(1, PlayerPrefs.GetInt("isunlocked"));
			Assert.Equal(1, PlayerPrefs.GetInt("blocklocalnotification"));
			Assert.False(Game.Sprite("buystars0").hidden);
			game.Do("wait 1");
			Assert.False(Game.Sprite("buystars9").hidden);
			Assert.Equal(0, Reviews(game.Output));
			// Puzzle 6 now opens, and the review prompt waits until the player returns from it.
			game.Do("tap obj06", "wait 3");
			Assert.Equal("b01_puzzle6", Application.loadedLevelName);
			game.Do("tap icon_back", "wait 2");
			Assert.Equal(1, Reviews(game.Output));
		}
	}

	[Fact]
	public void FinishedGameShowsRemoveAdsAndPlaysOneVideo()
	{
		// With these saved values, coming back from a puzzle shows remove_ads, sets removeadsactiv
		// and logs exactly one video ad.
		using (Game game = new Game().Saved("bootups", 1).Saved("specialpromotion", 5).Saved("firsttime", 1).Saved("tutorial5", 1))
		{
			game.Menu("b01").Do("tap obj01", "wait 2", "tap icon_back", "wait 2");
			Assert.False(Game.Sprite("remove_ads").hidden);
			Assert.Equal(1, GameControl.removeadsactiv);
			Assert.Single(Regex.Matches(game.Output, @"\[ad\] video"));
		}
	}

	[Theory]
	[InlineData("c01", 0)]
	[InlineData("b01", 1)]
	public void NoVideoForTheOceanAndDragonGamesOrWhenBought(string name, int unlocked)
	{
		using (Game game = new Game().Saved("bootups", 1).Saved("specialpromotion", 5).Saved("firsttime", 1).Saved("tutorial5", 1).Saved("isunlocked", unlocked))
		{
			game.Menu(name).Do("tap obj01", "wait 2", "tap icon_back", "wait 2");
			// Covers c01 even while still locked, and b01 once isunlocked is 1.
			Assert.DoesNotContain("[ad] video", game.Output);
		}
	}
}

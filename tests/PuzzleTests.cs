// The puzzle scene (gameScript) and what it hands back to the menu: the sticker and the ranking.
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the puzzle scenes through the Game harness. Each test seeds saved preferences, opens a
/// game's menu, taps into a puzzle and advances time with scripted taps, drags and waits. It then
/// asserts on object positions, sprite state, logged sounds and saved preferences. Every test but
/// one saves tutorial5 as 1 beforehand; that one checks that the tutorial hand places the first
/// piece and then sets tutorial5 itself. Sticker and ranking results are read from GameControl
/// statics and from per-game PlayerPrefs strings, where the character index matches the tapped
/// objNN puzzle.
/// </summary>
public class PuzzleTests
{
	/// <summary>
	/// Formats with the invariant culture so coordinates written into a drag command always use a
	/// dot as the decimal separator, whatever the current culture.
	/// </summary>
	static string Number(float value)
	{
		return value.ToString(CultureInfo.InvariantCulture);
	}

	[Theory]
	[InlineData("touch")]
	[InlineData("mouse")]
	public void PiecesSnapInThenBubblesEndThePuzzle(string input)
	{
		using (Game game = new Game().Saved("tutorial5", 1))
		{
			game.Menu("b01", "google", input).Do("tap obj01", "wait 3");
			Assert.Equal("b01_puzzle1", Application.loadedLevelName);
			// Before solving, piece0 waits off to the side at x 8.5; Solve moves it to its spot at
			// (-6.5, 3.5).
			Assert.Equal(8.5f, Game.At("piece0").x, 1);
			game.Solve();
			Assert.Equal(-6.5f, Game.At("piece0").x, 2);
			Assert.Equal(3.5f, Game.At("piece0").y, 2);
			// The trailing newline ends the match at the sound name, so a longer name starting
			// with sfx11 cannot satisfy it.
			Assert.Contains("[sound] sfx11\n", game.Output);
			Assert.Contains("[sound] sfx15\n", game.Output);
			Assert.Contains("[sound] winmusic", game.Output);
			Assert.True(Game.Sprite("endstars8").color.a > 0f);
			// Both flags are already 1 before Finish; they are what the puzzle hands back for the
			// menu to show.
			Assert.Equal(1, GameControl.newsticker);
			Assert.Equal(1, GameControl.newranking);
			game.Finish();
			Assert.Contains("[sound] sfx4", game.Output);
			Assert.Equal("b01_mainmenu", Application.loadedLevelName);
			Assert.True(GameControl.finishedgame);
			Assert.Equal(1, PlayerPrefs.GetInt("numberofplays"));
		}
	}

	[Fact]
	public void FallingBubblesEndThePuzzleOnlyWhenTheLastHasFallen()
	{
		using (Game game = new Game().Saved("tutorial5", 1))
		{
			// Seeds the private static random source through reflection with System.Random(1), so
			// the bubbles fall the same way on every run.
			typeof(Random).GetField("source", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new System.Random(1));
			game.Menu("b01").Do("tap obj01", "wait 3").Solve();
			PackedSprite[] bubbles = ((gameScript)Game.Seen("gameScript").GetComponent(typeof(gameScript))).bubbles;
			// Starts at 50 so the assertion fails if the loop never runs; each pass resets it and
			// keeps the highest bubble y of that frame, stepping 0.05 seconds until the scene
			// changes.
			float highest = 50f;
			while (Application.loadedLevelName == "b01_puzzle1")
			{
				highest = -50f;
				foreach (PackedSprite bubble in bubbles)
				{
					highest = System.Math.Max(highest, bubble.transform.position.y);
				}
				game.Do("wait 0.05");
			}
			// Holds the last frame sampled before the scene left, so every bubble had to be below
			// -40 by then.
			Assert.True(highest < -40f, "a bubble was still at " + highest);
		}
	}

	[Theory]
	[InlineData(1.9f, 3.5f)]
	[InlineData(2.1f, 6f)]
	public void PieceDroppedWithinTwoUnitsSnapsElseFliesBack(float off, float y)
	{
		using (Game game = new Game().Saved("tutorial5", 1))
		{
			game.Menu("e01").Do("tap obj01", "wait 3");
			game.Do("drag piece0 " + Number(Game.Spot(0).x + off) + " " + Number(Game.Spot(0).y), "wait 2");
			Assert.Equal(y, Game.At("piece0").y, 1);
		}
	}

	[Fact]
	public void BackIconLeavesAtAnyTime()
	{
		using (Game game = new Game().Saved("tutorial5", 1))
		{
			// Leaving after one second still counts as a play, but leaves no new sticker.
			game.Menu("f01").Do("tap obj03", "wait 1", "tap icon_back", "wait 2");
			Assert.Equal("f01_mainmenu", Application.loadedLevelName);
			Assert.Equal(1, PlayerPrefs.GetInt("numberofplays"));
			Assert.Equal(0, GameControl.newsticker);
		}
	}

	[Fact]
	public void HandPlacesTheFirstPieceOnTheFirstPuzzle()
	{
		// No tutorial5 is saved, so the hand runs and places piece0 on the spot within 8 seconds.
		using (Game game = new Game())
		{
			game.Menu("c01").Do("tap obj01", "wait 8");
			Assert.Equal(1, PlayerPrefs.GetInt("tutorial5"));
			Assert.Equal(-6.5f, Game.At("piece0").x, 2);
			Assert.Contains("[sound] sfx11", game.Output);
		}
	}

	[Theory]
	[InlineData("f01", "cloud0")]
	[InlineData("d01", "fluffyclouds0")]
	[InlineData("g01", "ground")]
	public void GamesMoveTheirScenery(string name, string scenery)
	{
		using (Game game = new Game().Saved("tutorial5", 1))
		{
			game.Menu(name).Do("tap obj01", "wait 2");
			float before = Game.At(scenery).x;
			game.Do("wait 1");
			// Only checks that x changed within one second, not the direction or speed.
			Assert.NotEqual(before, Game.At(scenery).x);
		}
	}

	[Fact]
	public void OceanPictureFloatsAfterTheWin()
	{
		using (Game game = new Game().Saved("tutorial5", 1))
		{
			game.Menu("g01").Do("tap obj01", "wait 3");
			game.Solve().Do("wait 0.5");
			Assert.True(Game.At("pieces").x > 0.01f);
			// After the win, the pieces group drifts right while the shape is parked at y -50.
			Assert.Equal(-50f, Game.At("shape").y);
		}
	}

	[Fact]
	public void NewStickerFadesIntoTheBookThenTheRankingRises()
	{
		using (Game game = new Game().Saved("tutorial5", 1))
		{
			// The first finish of puzzle 2 sets sticker character 2 and opens the book with that
			// sticker shown, but leaves ranking character 2 at '0'.
			game.Menu("d01").Do("tap obj02", "wait 3").Finish().Do("wait 3");
			Assert.Equal('1', PlayerPrefs.GetString("stickers_farm2d")[2]);
			Assert.InRange(Game.At("bookcontainer").y, -0.1f, 0.1f);
			Assert.False(Game.Sprite("bookcolorsprites2").hidden);
			Assert.Equal(1, PlayerPrefs.GetInt("tutorial3"));
			Assert.Equal('0', PlayerPrefs.GetString("rankings_farm2d")[2]);
			// Finishing the same puzzle again raises its ranking from '0' to '1', and the ranking
			// sprite plays animation "1".
			game.Do("tap book_back", "wait 1", "tap obj02", "wait 3").Finish().Do("wait 3");
			Assert.Equal('1', PlayerPrefs.GetString("rankings_farm2d")[2]);
			Assert.False(Game.Sprite("rankingsprites2").hidden);
			Assert.Equal("1", Game.Sprite("rankingsprites2").animation);
		}
	}

	[Theory]
	[InlineData('2', '3')]
	[InlineData('3', '3')]
	public void RankingRisesToThreeAndNoFurther(char before, char after)
	{
		// Fifty characters with character 1 already '1', so finishing puzzle 1 counts as a repeat
		// and raises its ranking.
		string stickers = "01" + new string('0', 48);
		using (Game game = new Game().Saved("tutorial5", 1).Saved("version", 2).Saved("stickers_peppuzzle", stickers).Saved("rankings_peppuzzle", "0" + before + new string('0', 48)))
		{
			game.Menu("c01").Do("tap obj01", "wait 3").Finish().Do("wait 3");
			Assert.Equal(after, PlayerPrefs.GetString("rankings_peppuzzle")[1]);
			Assert.Equal(after.ToString(), Game.Sprite("rankingsprites1").animation);
		}
	}
}

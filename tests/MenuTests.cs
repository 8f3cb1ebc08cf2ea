// The menu's jobs: playing a puzzle, scrolling, the info panel, more games, the sticker book, the popups, hands, sound.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Packs one entry, banner.png, with four bytes into an in-memory zip. The archive must be
	/// disposed before ToArray because ZipArchive writes its central directory on dispose.
	/// Disposing also closes the MemoryStream, which ToArray still reads.
	/// </summary>
	static byte[] Bundle()
	{
		MemoryStream zip = new MemoryStream();
		using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create))
		{
			using (Stream entry = archive.CreateEntry("banner.png").Open())
			{
				entry.Write(new byte[] { 137, 80, 78, 71 }, 0, 4);
			}
		}
		return zip.ToArray();
	}

	[Theory]
	[InlineData("touch")]
	[InlineData("mouse")]
	public void TappingAPuzzleShowsStarsThenLoadsIt(string input)
	{
		using (Game game = new Game())
		{
			// A tap presses at the object's screen point for one frame and releases it the next.
			// touch sets the Android platform and mouse leaves the default Linux one, so both
			// input paths get the same pointer. The stars and sfx7 are expected within 6 frames,
			// and the puzzle scene after 2 s more.
			game.Menu("c01", "google", input).Do("tap obj02", "wait 0.1");
			Assert.False(Game.Sprite("stars0").hidden);
			Assert.Contains("[sound] sfx7", game.Output);
			game.Do("wait 2");
			Assert.Equal("c01_puzzle2", Application.loadedLevelName);
		}
	}

	[Theory]
	[InlineData("b01", "obj05", "b01_puzzle5")]
	[InlineData("b01", "obj06", "b01_mainmenu")]
	[InlineData("e01", "obj10", "e01_puzzle10")]
	[InlineData("e01", "obj11", "e01_mainmenu")]
	public void PuzzlesPastTheFreeOnesAreLocked(string name, string puzzle, string scene)
	{
		using (Game game = new Game())
		{
			// The data give the last free puzzle and the first locked one for each game. A locked
			// tap leaves the game in its menu after 3 s.
			game.Menu(name).Do("tap " + puzzle, "wait 3");
			Assert.Equal(scene, Application.loadedLevelName);
		}
	}

	[Fact]
	public void PadlocksHideOnceUnlocked()
	{
		// Each Game has its own temp prefs file. The second run therefore starts without
		// isunlocked, and its padlock must stay visible.
		using (Game game = new Game().Saved("isunlocked", 1))
		{
			game.Menu("b01");
			Assert.True(Game.Sprite("padlocks6").hidden);
		}
		using (Game game = new Game())
		{
			game.Menu("b01");
			Assert.False(Game.Sprite("padlocks6").hidden);
		}
	}

	[Theory]
	[InlineData("touch")]
	[InlineData("mouse")]
	public void DraggingScrollsThePuzzleRow(string input)
	{
		using (Game game = new Game())
		{
			// A drag presses for 1 frame and moves in 30 equal steps to the world point (-8, 1).
			// It then holds for 30 frames and releases, 62 frames in all, so the row must follow
			// the pointer rather than a flick.
			game.Menu("f01", "google", input).Do("drag obj01 -8 1");
			Assert.True(GameControl.targetx < -3f);
			Assert.True(Game.At("obj01").x < -3f);
		}
	}

	[Fact]
	public void RowSpringsBackPastBothEnds()
	{
		using (Game game = new Game())
		{
			// Dragging right to x 10 pulls the row past its start. After 0.2 s it is still out,
			// and 3 s later it must have sprung back to between 0 and 0.1.
			game.Menu("f01").Do("drag obj01 10 1", "wait 0.2");
			Assert.True(GameControl.targetx > 1f);
			game.Do("wait 3");
			Assert.InRange(GameControl.targetx, 0f, 0.1f);
			for (int drag = 0; drag < 5; drag++)
			{
				// Each drag aims 20 units left of obj01's current x, written with the invariant
				// culture so Host can parse it. Five such drags push the row past the far end.
				game.Do("drag obj01 " + (Game.At("obj01").x - 20f).ToString(System.Globalization.CultureInfo.InvariantCulture) + " 1");
			}
			game.Do("wait 3");
			Assert.InRange(GameControl.targetx, GameControl.maxmenuright - 0.1f, GameControl.maxmenuright + 0.1f);
		}
	}

	[Fact]
	public void InfoPanelOpensWithItsButtonsAndCloses()
	{
		using (Game game = new Game())
		{
			// 120 frames after the tap the credits must be shown at full alpha.
			game.Menu("b01").Do("tap button_info", "wait 2");
			Assert.False(Game.Sprite("credits_a").hidden);
			Assert.True(Game.Sprite("credits_a").color.a >= 1f);
			// The three taps take 2 frames each with no wait between, so each button must answer
			// on its own release frame.
			game.Do("tap button_ratethis", "tap button_tellafriend", "tap button_visitwebsite");
			// The trailing newline expects the line to end right after the message. That matches
			// the askForReviewNow stub's text, not askForReview's, which goes on with the prompt
			// timing.
			Assert.Contains("[review] Do you like this game? | Please review the game if you do!\n", game.Output);
			Assert.Contains("[email] I'm playing a cool puzzle! |", game.Output);
			Assert.Contains("https://play.google.com/store/apps/details?id=com.lanrodex.smashhitcars3d", game.Output);
			Assert.Contains("[open] http://www.puzzlestudio.example/puzzles/index_google.html", game.Output);
			game.Do("tap button_back", "wait 3");
			Assert.True(Game.Sprite("credits_a").hidden);
			// Precision 0 makes xUnit compare the two values rounded to whole numbers.
			Assert.Equal(20f, Game.At("infocontainer").y, 0);
		}
	}

	[Fact]
	public void AmazonInfoMailsTheAmazonLinkAndShowsTheSiteInAWebView()
	{
		using (Game game = new Game())
		{
			// The French culture is set after the constructor's en-US, so the French mail text and
			// the Amazon store link are expected on the amazon build.
			System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR");
			game.Menu("e01", "amazon").Do("tap button_info", "wait 1", "tap button_tellafriend", "tap button_visitwebsite");
			Assert.Contains("[email] Je m’amuse bien avec ce puzzle pur enfants! |", game.Output);
			Assert.Contains("http://www.amazon.com/gp/mas/dl/android?p=com.lanrodex.dinosaurs_walking_with_fun_3d", game.Output);
			Assert.Contains("[webview] http://www.puzzlestudio.example/puzzles", game.Output);
		}
	}

	[Fact]
	public void InfoButtonsDoNothingWhileThePanelIsClosed()
	{
		using (Game game = new Game())
		{
			// The panel was never opened, so these taps must print neither a mail nor an opened
			// link.
			game.Menu("b01").Do("tap button_tellafriend", "tap button_visitwebsite");
			Assert.DoesNotContain("[email]", game.Output);
			Assert.DoesNotContain("[open]", game.Output);
		}
	}

	[Fact]
	public void MoreGamesSlidesInOpensLinksAndCloses()
	{
		using (Game game = new Game())
		{
			// After 2 s the first banner must sit centred, the back sprite must be opaque, and
			// tutorial4 must be saved.
			game.Menu("b01").Do("tap button_moregames", "wait 2");
			Assert.InRange(Game.At("banner_1").x, -0.1f, 0.1f);
			Assert.True(Game.Sprite("more_back").color.a >= 1f);
			Assert.Equal(1, PlayerPrefs.GetInt("tutorial4"));
			game.Do("tap banner_1");
			Assert.Contains("[open] market://details?id=com.lanrodex.PeppyFootballRio", game.Output);
			// After 5 s the drag lifts banner_3 to y 2, which must move the vertical scroll target
			// above 1.
			game.Do("wait 5", "drag banner_3 0 2", "wait 0.2");
			Assert.True(GameControl.targety > 1f);
			game.Do("tap more_back", "wait 2");
			Assert.Equal(-50f, Game.At("moregamescontainer").y);
		}
	}

	[Fact]
	public void MoreGamesOpensByItselfOnTheFifthStart()
	{
		// With version 2 and a full sticker string, a fourth saved start becomes the fifth. On
		// that start the more-games panel is expected at y 0 without any tap.
		using (Game game = new Game().Saved("version", 2).Saved("numberofstarts", 4).Saved("stickers", new string('0', 50)))
		{
			game.Menu("g01").Do("wait 1");
			Assert.Equal(0f, Game.At("moregamescontainer").y);
			Assert.Equal(5, PlayerPrefs.GetInt("numberofstarts"));
		}
	}

	[Fact]
	public void StickerBookShowsCollectedStickersAndClosing()
	{
		// The character at index 1 is '1', so book3ds1's renderer must be on and book3ds2's off.
		// Closing must move the book to -50 or below.
		using (Game game = new Game().Saved("version", 2).Saved("stickers_cars3dpuzzle", "01000000000000000000000000000000000000000000000000"))
		{
			game.Menu("b01").Do("tap button_book", "wait 3");
			Assert.InRange(Game.At("bookcontainer").y, -0.1f, 0.1f);
			Assert.True(Game.Seen("book3ds1").renderer.enabled);
			Assert.False(Game.Seen("book3ds2").renderer.enabled);
			game.Do("tap book_back", "wait 3");
			Assert.True(Game.At("bookcontainer").y <= -50f);
			Assert.Equal(2, PlayerPrefs.GetInt("numberofstarts"));
		}
	}

	[Fact]
	public void OtherGamesShowColourStickersAndNoBookBeforeTheFirst()
	{
		// Only the character at index 2 is '1', so bookcolorsprites2 shows while bookcolorsprites1
		// stays hidden.
		using (Game game = new Game().Saved("stickers_farm2d", "00100000000000000000000000000000000000000000000000"))
		{
			game.Menu("d01");
			Assert.False(Game.Sprite("bookcolorsprites2").hidden);
			Assert.True(Game.Sprite("bookcolorsprites1").hidden);
		}
		using (Game game = new Game())
		{
			// With no sticker saved, tapping the book button must leave the book container where
			// it started, at -50.
			game.Menu("d01").Do("tap button_book", "wait 2");
			Assert.Equal(-50f, Game.At("bookcontainer").y);
		}
	}

	[Theory]
	[InlineData("none", "market://details?id=new.game")]
	[InlineData("http://www.lanrodex.com/promo.html", "http://www.lanrodex.com/promo.html")]
	public void NewBannerIsShownSavedAndOpened(string second, string opened)
	{
		// The banner bundle is served next to the settings. The second word at index 9 is either
		// none or an address, which is what the data expect a banner tap to open.
		using (Game game = new Game().Saved("tutorial5", 1).Settings(Game.CarsSettings, 5, "android", "2", "market://details?id=new.game", "none", second).Web(Game.CarsBanner, Bundle()))
		{
			game.Menu("b01").Do("wait 0.5");
			Assert.Equal("banner", Game.Seen("bannerclick").renderer.material.mainTexture.name);
			Assert.Equal("market://details?id=new.game", PlayerPrefs.GetString("currentbannerlink"));
			// The saved count is expected to be 3 after the first menu and 2 after one trip
			// through a puzzle and back.
			Assert.Equal(3, PlayerPrefs.GetInt("newgamecount"));
			game.Do("wait 1");
			Assert.False(Game.Sprite("hand").hidden);
			// obj01 loads a puzzle within 2 s, and icon_back returns to the menu, where the
			// new-game popup must stand at y 0.
			game.Do("tap obj01", "wait 2", "tap icon_back", "wait 2");
			Assert.Equal("b01_mainmenu", Application.loadedLevelName);
			Assert.Equal(0f, Game.At("newgamescontainer").y);
			Assert.Equal(2, PlayerPrefs.GetInt("newgamecount"));
			game.Do("tap bannerclick");
			Assert.Contains("[open] " + opened, game.Output);
		}
	}

	[Fact]
	public void BannerDownloadThatTimesOutIsFetchedAgainOnTheNextMenu()
	{
		// Port 0 lets the system pick a free loopback port. The listener never accepts or answers,
		// so a request to it gets no reply.
		TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
		silent.Start();
		using (Game game = new Game().Saved("tutorial5", 1).Settings(Game.CarsSettings, 5, "android", "2", "market://details?id=new.game", "none", "none").Web(Game.CarsBanner, Bundle()))
		{
			// One second in, the game is still on the splash and has not yet asked for the banner.
			game.Start("b01").Do("wait 1");
			string root = Environment.GetEnvironmentVariable("WWW_ROOT");
			// For the 270-frame menu wait, WWW_ROOT is cleared and the banner address points at
			// the silent listener. Both are restored before the second menu visit.
			Environment.SetEnvironmentVariable("WWW_ROOT", null);
			GameControl.bannerassetbundle_url = "http://" + silent.LocalEndpoint + "/banner.assetbundle";
			game.Do("wait 4.5");
			Environment.SetEnvironmentVariable("WWW_ROOT", root);
			GameControl.bannerassetbundle_url = Game.CarsBanner;
			// The visit after the puzzle must fetch the banner again and load it, with no error
			// line anywhere in the output.
			game.Do("tap obj01", "wait 2", "tap icon_back", "wait 2");
			Assert.Equal("banner", Game.Seen("bannerclick").renderer.material.mainTexture.name);
			Assert.DoesNotContain("[error]", game.Output);
		}
		silent.Stop();
	}

	[Fact]
	public void NewGamePopupClosesWithItsBackButton()
	{
		using (Game game = new Game().Saved("version", 2).Saved("newgamecount", 2).Saved("bannercount", 1))
		{
			// newgame is set after the Game constructor has restored the statics and before Start.
			// Host.Start only resets the engine and the two store flags, so the value survives.
			GameControl.newgame = 2;
			game.Start("b01");
			// Loading the menu directly skips the splash's wait. Player.LoadLevel destroys the
			// splash objects that are not kept.
			Player.LoadLevel("b01_mainmenu");
			game.Do("wait 1");
			Assert.Equal(0f, Game.At("newgamescontainer").y);
			game.Do("tap newgame_back", "wait 2");
			Assert.Equal(-50f, Game.At("newgamescontainer").y);
		}
	}

	[Fact]
	public void UpdatePopupShowsClosesAndOpensTheStore()
	{
		using (Game game = new Game().Settings(Game.CarsSettings, 5, "android", "3", "", "none", "none"))
		{
			// Version 3 in the settings must raise the update popup to y 0. Its back button moves
			// it to -100, yet the updateapp button still opens the store link.
			game.Menu("b01").Do("wait 1");
			Assert.Equal(0f, Game.At("updateavailablecontainer").y);
			game.Do("tap updateavailable_back", "wait 1");
			Assert.Equal(-100f, Game.At("updateavailablecontainer").y);
			game.Do("tap updateapp");
			Assert.Contains("[open] market://details?id=com.lanrodex.smashhitcars3d", game.Output);
		}
	}

	[Theory]
	[InlineData("amazon", "http://www.lanrodex.com/puzzles/settings/dino3d/dinopuzzle3dsettings.txt", 10, "[open] amzn://apps/android?p=com.lanrodex.dinosaurs_walking_with_fun_3d")]
	[InlineData("fuhu", "http://www.puzzlestudio.example/puzzles/dinopuzzle3d/dinopuzzle3dsettings.txt", 15, "[open] http://www.puzzlestudio.example/update")]
	public void UpdateOpensEachStoresOwnLink(string store, string settings, int first, string opened)
	{
		// The store's block starts at index 10 for amazon and 15 for fuhu. The update link that
		// gets opened must come from that store's own source.
		using (Game game = new Game().Settings(settings, first, store, "3", "", "none", "http://www.puzzlestudio.example/update"))
		{
			game.Menu("e01", store).Do("wait 1", "tap updateapp");
			Assert.Contains(opened, game.Output);
		}
	}

	[Theory]
	[InlineData("appoftheday_back")]
	[InlineData("getappoftheday")]
	public void PromotionUnlocksAndShowsTheAppOfTheDay(string button)
	{
		using (Game game = new Game().Settings(Game.CarsSettings, 5, "android", "2", "", "promotion", "none"))
		{
			// The promotion word at index 8 on a first run is expected to unlock 2 and show the
			// app-of-the-day popup. Either of its buttons must then move it to -100.
			game.Menu("b01").Do("wait 1");
			Assert.Equal(2, GameControl.unlocked);
			Assert.Equal(0f, Game.At("appofthedaycontainer").y);
			game.Do("tap " + button, "wait 1");
			Assert.Equal(-100f, Game.At("appofthedaycontainer").y);
		}
	}

	[Fact]
	public void SalePopupAfterAFinishedGameStartsThePurchase()
	{
		// firsttime 1 with the "50%" offer word must bring the sale popup up once a puzzle has
		// been played and left.
		using (Game game = new Game().Saved("firsttime", 1).Saved("tutorial5", 1).Settings(Game.CarsSettings, 5, "android", "2", "", "50%", "none"))
		{
			game.Menu("b01").Do("tap obj01", "wait 2", "tap icon_back", "wait 2");
			Assert.Equal(0f, Game.At("fiftycontainer").y);
			Assert.True(Game.Sprite("50percent").color.a >= 1f);
			// Tapping the opaque sale sprite must start a purchase of the unlock product. The
			// billing stub answers with a failure on a later frame.
			game.Do("tap 50percent", "wait 0.1");
			Assert.Contains("[store] purchase com.lanrodex.cars3d.unlock", game.Output);
		}
	}

	[Fact]
	public void SalePopupClosesWithItsBackButtonAndNeedsThePlays()
	{
		using (Game game = new Game().Saved("firsttime", 1).Saved("tutorial5", 1).Settings(Game.CarsSettings, 5, "android", "2", "", "50%", "none"))
		{
			game.Menu("b01").Do("tap obj01", "wait 2", "tap icon_back", "wait 2", "tap 50_back", "wait 1");
			Assert.Equal(-50f, Game.At("fiftycontainer").y);
		}
		// Without the saved firsttime the same round trip must leave the sale popup hidden at -50.
		using (Game game = new Game().Saved("tutorial5", 1).Settings(Game.CarsSettings, 5, "android", "2", "", "50%", "none"))
		{
			game.Menu("b01").Do("tap obj01", "wait 2", "tap icon_back", "wait 2");
			Assert.Equal(-50f, Game.At("fiftycontainer").y);
		}
	}

	[Fact]
	public void SpecialPromotionShowsEachBannerOnceFromTheSecondBoot()
	{
		// A saved bootups of 1 becomes the second boot, where the special popup must show its
		// first banner in front at z -8.
		using (Game game = new Game().Saved("bootups", 1))
		{
			game.Menu("c01").Do("wait 1");
			Assert.Equal(0f, Game.At("specialcontainer").y);
			Assert.Equal(-8f, Game.At("specialbanners0").z);
			game.Do("tap specialbackbutton", "wait 1");
			Assert.Equal(-50f, Game.At("specialcontainer").y);
		}
		// With specialpromotion at 2 on a later boot, no banner is left to show, and the popup
		// must stay at -50.
		using (Game game = new Game().Saved("bootups", 2).Saved("specialpromotion", 2))
		{
			game.Menu("c01").Do("wait 1");
			Assert.Equal(-50f, Game.At("specialcontainer").y);
		}
	}

	[Fact]
	public void TutorialHandsShowOnce()
	{
		using (Game game = new Game())
		{
			// Opening the info panel for the first time must save tutorial2 and show the hand.
			game.Menu("b01").Do("tap button_info", "wait 2");
			Assert.Equal(1, PlayerPrefs.GetInt("tutorial2"));
			Assert.False(Game.Sprite("hand").hidden);
			// After closing and reopening the panel, the hand must stay hidden.
			game.Do("wait 4", "tap button_back", "wait 3", "tap button_info", "wait 2");
			Assert.True(Game.Sprite("hand").hidden);
		}
	}

	[Fact]
	public void FirstStartHandFollowsAClickOnTheBanner()
	{
		// newgamecount 1 with newgame 2, set after the constructor, must bring up the new-game
		// banner. A tap on it must save tutorial1 and show the hand.
		using (Game game = new Game().Saved("version", 2).Saved("newgamecount", 1))
		{
			GameControl.newgame = 2;
			game.Start("b01");
			Player.LoadLevel("b01_mainmenu");
			game.Do("wait 1", "tap bannerclick", "wait 1");
			Assert.Equal(1, PlayerPrefs.GetInt("tutorial1"));
			Assert.False(Game.Sprite("hand").hidden);
		}
	}

	[Fact]
	public void SoundEffectsPlayUnlessSoundIsOff()
	{
		using (Game game = new Game())
		{
			game.Menu("d01").Do("tap button_info");
			Assert.Contains("[sound] sfx6", game.Output);
		}
		using (Game game = new Game())
		{
			// soundon is cleared after the constructor, which would otherwise put back its value
			// from program start. The tap must then print no sound line.
			GameControl.soundon = 0;
			game.Menu("d01").Do("tap button_info");
			Assert.DoesNotContain("[sound]", game.Output);
		}
	}
}

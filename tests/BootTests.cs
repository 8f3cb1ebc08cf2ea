// The first scene's jobs: boot, the store scripts' start and settings fetch, the Fuhu build, back key, domain check, calculate.
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class BootTests
{
	const string FarmFuhuSettings = "http://www.puzzlestudio.example/puzzles/farm2d/farm2dsettings.txt";

	static int Count(string text, string pattern)
	{
		return Regex.Matches(text, pattern).Count;
	}

	[Fact]
	public void SplashFadesThenCountsTheBootAndLoadsTheMenu()
	{
		// Saved writes into this Game's own fresh prefs file before Start, so the boot begins with
		// bootups at 4. The check at the end expects the boot to raise it by exactly one, to 5.
		using (Game game = new Game().Saved("bootups", 4))
		{
			// Start runs no frame by itself. wait 1 then runs Math.Round(1 * 60) = 60 frames,
			// which lands mid-fade, so the fader's alpha is checked only as a range.
			game.Start("b01").Do("wait 1");
			Assert.InRange(Game.Sprite("blackfader").color.a, 0.4f, 0.6f);
			Assert.Equal("splash", Application.loadedLevelName);
			// Another 90 frames, 2.5 s in all, must carry the game from the splash into the menu
			// scene.
			game.Do("wait 1.5");
			Assert.Equal("b01_mainmenu", Application.loadedLevelName);
			Assert.Equal(5, PlayerPrefs.GetInt("bootups"));
		}
	}

	[Fact]
	public void OtherGamesFadeTheLogoAndHideTheGradient()
	{
		using (Game game = new Game())
		{
			// 90 frames, 1.5 s, are enough for the logo fade to pass a quarter alpha in a game
			// other than b01.
			game.Start("d01").Do("wait 1.5");
			Assert.True(Game.Sprite("grad").hidden);
			Assert.InRange(Game.Sprite("lanrodex").color.a, 0.2f, 0.3f);
		}
	}

	[Fact]
	public void StoreScriptReadsLanguageLinksAndSavedProgress()
	{
		string stickers = "01100000000000000000000000000000000000000000000000";
		string rankings = "02100000000000000000000000000000000000000000000000";
		// With version 2 and full 50-character strings, the saved stickers, rankings, starts and
		// banner link are expected back unchanged. Compare
		// ShortSaveResetsStickersRankingsAndStarts, where short strings are reset.
		using (Game game = new Game().Saved("stickers_dino3d", stickers).Saved("rankings_dino3d", rankings).Saved("version", 2).Saved("numberofstarts", 2).Saved("currentbannerlink", "market://details?id=saved.banner"))
		{
			// The culture is set after the Game constructor, which puts it back to en-US. A German
			// UI culture is expected to pick language 1 and the German strings.
			CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
			game.Start("e01");
			// No frame has run yet, so everything checked here comes from the Awake calls that
			// Player.LoadLevel makes while Host.Start loads the first scene.
			Assert.Equal(1, GameControl.language);
			Assert.Equal("Magst du dieses Spiel?", GameControl.reviewquestion);
			Assert.Equal("https://play.google.com/store/apps/details?id=com.lanrodex.dinosaurs_walking_with_fun_3d", GameControl.googleplaystorelink);
			Assert.Equal(stickers, GameControl.stickers);
			Assert.Equal(rankings, GameControl.rankings);
			Assert.Equal(2, GameControl.numberofstarts);
			Assert.Equal("market://details?id=saved.banner", GameControl.bannerlink);
			// Exactly two notification lines with the German title are expected from this one
			// boot.
			Assert.Equal(2, Count(game.Output, @"\[notification\] in \d+ s: Loese alle Puzzles"));
		}
	}

	[Theory]
	[InlineData("es-ES", 2, "Te gusta el juego?")]
	[InlineData("fr-FR", 3, "Tu aimes ce jeu?")]
	[InlineData("ja-JP", 0, "Do you like this game?")]
	public void LanguageFollowsTheSystemLanguage(string culture, int language, string question)
	{
		using (Game game = new Game())
		{
			CultureInfo.CurrentUICulture = new CultureInfo(culture);
			game.Start("c01");
			Assert.Equal(language, GameControl.language);
			Assert.Equal(question, GameControl.reviewquestion);
		}
	}

	[Theory]
	[InlineData("blocklocalnotification", 1)]
	[InlineData("localnotification", 2)]
	public void NotificationsAreNotScheduledWhenBlockedOrMade(string key, int value)
	{
		// Either saved pref, the block flag at 1 or localnotification at 2, must keep the
		// Awake-time boot from printing any notification line.
		using (Game game = new Game().Saved(key, value))
		{
			game.Start("b01");
			Assert.DoesNotContain("[notification]", game.Output);
		}
	}

	[Fact]
	public void ShortSaveResetsStickersRankingsAndStarts()
	{
		// A one-character sticker string and an empty ranking string under version 2 count as
		// short. Both are expected to be rewritten as 50 zeros, and the start count is expected to
		// drop to 0.
		using (Game game = new Game().Saved("version", 2).Saved("stickers_farm2d", "1").Saved("rankings_farm2d", "").Saved("numberofstarts", 3))
		{
			game.Start("d01");
			Assert.Equal(new string('0', 50), PlayerPrefs.GetString("stickers_farm2d"));
			Assert.Equal(new string('0', 50), PlayerPrefs.GetString("rankings_farm2d"));
			Assert.Equal(0, GameControl.numberofstarts);
		}
	}

	[Fact]
	public void GoogleSettingsBringUpdateBannerAndVungle()
	{
		// The Settings file gets indexes 5 to 9: a store word, version "3", a banner link, an
		// offer word (here vungle) and a second word. The other 15 of the 20 lines are "#".
		using (Game game = new Game().Settings(Game.CarsSettings, 5, "android", "3", "market://details?id=new.game", "vungle", "none"))
		{
			// Menu waits 4.5 s, which is 270 frames, after Start. That is long enough for the
			// settings fetch to finish and Vungle to be started.
			game.Menu("b01");
			Assert.True(GameControl.updateavailable);
			Assert.Equal(3, PlayerPrefs.GetInt("version"));
			Assert.Equal("market://details?id=new.game", GameControl.newbannerlink);
			Assert.Equal(1, GameControl.bannercount);
			Assert.Equal(1, PlayerPrefs.GetInt("vungle"));
			Assert.Contains("[ad] vungle", game.Output);
		}
	}

	[Fact]
	public void AmazonBuildReadsItsOwnLines()
	{
		// Indexes 5 to 9 hold a Google block with version 7, and indexes 10 to 14 an Amazon block
		// with version 2. No update flag and the Amazon banner link show that this build reads
		// only the second block.
		using (Game game = new Game().Settings(Game.CarsSettings, 5, "android", "7", "market://details?id=google.game", "none", "none", "amazon", "2", "amzn://apps/android?p=amazon.game", "none", "none"))
		{
			game.Menu("b01", "amazon");
			Assert.False(GameControl.updateavailable);
			Assert.Equal("amzn://apps/android?p=amazon.game", GameControl.newbannerlink);
			Assert.DoesNotContain("[store] init", game.Output);
		}
	}

	[Fact]
	public void MissingSettingsFileChangesNothing()
	{
		// No Settings call leaves the WWW_ROOT folder empty, so the fetch fails. The game must log
		// its message and leave the update, banner and unlock state at their defaults.
		using (Game game = new Game())
		{
			game.Menu("b01");
			Assert.Contains("## Version could not be retrieved", game.Output);
			Assert.False(GameControl.updateavailable);
			Assert.Equal(0, GameControl.bannercount);
			Assert.Equal(0, GameControl.unlocked);
		}
	}

	[Theory]
	[InlineData("promotion", 0, 2)]
	[InlineData("free", 0, 3)]
	[InlineData("promotion", 1, 0)]
	public void PromotionAndFreeUnlockOnTheFirstRunOnly(string status, int firsttime, int unlocked)
	{
		// The offer word sits at index 8. Only firsttime 0 is expected to unlock, to 2 for
		// promotion and 3 for free, and to save that in isunlocked, within 30 frames.
		using (Game game = new Game().Saved("firsttime", firsttime).Settings(Game.CarsSettings, 5, "android", "2", "", status, "none"))
		{
			game.Start("b01").Do("wait 0.5");
			Assert.Equal(unlocked, GameControl.unlocked);
			Assert.Equal(unlocked, PlayerPrefs.GetInt("isunlocked"));
		}
	}

	[Fact]
	public void FreeFor24CountsANewBannerOnce()
	{
		using (Game game = new Game().Settings(Game.CarsSettings, 5, "android", "2", "", "none", "freefor24"))
		{
			game.Start("b01").Do("wait 0.5");
			Assert.Equal(1, GameControl.bannercount);
			Assert.Equal(1, PlayerPrefs.GetInt("reload"));
			// The second Start in the same Game keeps the prefs, including reload now at 1, so the
			// freefor24 banner must not be counted again.
			game.Start("b01").Do("wait 0.5");
			Assert.Equal(0, GameControl.bannercount);
		}
	}

	[Fact]
	public void FuhuBuildUsesMelritoAndItsSettingsLines()
	{
		// The block starts at index 15, the place the fuhu build reads.
		using (Game game = new Game().Settings(FarmFuhuSettings, 15, "fuhu", "3", "http://www.puzzlestudio.example/newgame", "none", "http://www.puzzlestudio.example/update"))
		{
			game.Menu("d01", "fuhu");
			Assert.Contains("IN APP SCRIPT IS ACTIVE, DEACTIVATION", game.Output);
			Assert.Null(Game.Seen("inapp").GetComponent(typeof(inapp)));
			Assert.DoesNotContain("[store] init", game.Output);
			Assert.Equal("stickers_farm2d", GameControl.stickersfilename);
			Assert.Equal("http://www.puzzlestudio.example/puzzles/farm2d/moregames_banner_melrito.assetbundle", GameControl.bannerassetbundle_url);
			Assert.Equal("http://www.puzzlestudio.example/update", GameControl.fuhuupdatelink);
			Assert.True(GameControl.updateavailable);
			Assert.Equal(1, GameControl.bannercount);
			Assert.Equal(1, GameControl.unlocked);
		}
	}

	[Fact]
	public void MelritoRemovesItselfOutsideTheFuhuBuild()
	{
		using (Game game = new Game())
		{
			// Six frames let each behaviour's Start run once outside the fuhu build.
			game.Start("d01").Do("wait 0.1");
			Assert.Contains("NOT MELRITO, DEACTIVATION", game.Output);
			Assert.Null(Game.Seen("melrito").GetComponent(typeof(melrito)));
		}
	}

	[Theory]
	[InlineData("b01", "google")]
	[InlineData("d01", "fuhu")]
	public void EscapeQuits(string name, string store)
	{
		using (Game game = new Game())
		{
			// key escape holds the key for one frame. Run stops at the first frame after
			// Player.quit is set, so the rest of the wait is skipped and exactly one [quit] line
			// is expected.
			game.Menu(name, store).Do("key escape", "wait 1");
			Assert.True(Player.quit);
			Assert.Single(Regex.Matches(game.Output, @"\[quit\]"));
		}
	}

	[Theory]
	[InlineData("web", "http://elsewhere.example/game.html", "empty")]
	[InlineData("web", "http://www.puzzlestudio.example/puzzles/game.html", "f01_mainmenu")]
	[InlineData("touch", null, "f01_mainmenu")]
	public void DomainCheckEmptiesTheGameOnOtherSites(string input, string url, string scene)
	{
		using (Game game = new Game())
		{
			// With web input the page address is set from url. The touch case passes null, which
			// Host.Start never stores, and is expected to reach the menu like the allowed site.
			game.Start("f01", "google", input, url).Do("wait 3");
			Assert.Equal(scene, Application.loadedLevelName);
			// Player.LoadLevel prints "[scene] " plus the name on each load, so the output shows
			// which of the two scenes was ever loaded, not just the last one.
			Assert.Equal(scene == "empty", game.Output.Contains("[scene] empty"));
			Assert.Equal(scene != "empty", game.Output.Contains("[scene] f01_mainmenu"));
		}
	}

	[Fact]
	public void CalculateLogsTheRunningSum()
	{
		using (Game game = new Game())
		{
			game.Start("g01").Do("wait 0.1");
			// Six frames are expected to produce eight running-sum lines, one of them with the
			// stated total.
			Assert.Equal(8, Count(game.Output, "all: "));
			Assert.Contains("all: 961.01", game.Output);
		}
	}
}

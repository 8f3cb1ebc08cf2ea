// Plays the example's game for one test: a fresh engine and game state, with saved prefs, a web server folder
// (WWW_ROOT) and an output of the test's own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Game : IDisposable
{
	public const string CarsSettings = "http://www.lanrodex.com/puzzles/unity4/cars3d/carspuzzlesettings.txt";
	public const string CarsBanner = "http://www.lanrodex.com/puzzles/unity4/cars3d/moregames_banner_android.assetbundle";

	// The game's and the plugins' static state as the program starts, put back before each test.
	static readonly Dictionary<FieldInfo, object> start = new Dictionary<FieldInfo, object>();

	static Game()
	{
		foreach (Type type in new[] { typeof(GameControl), typeof(GoogleIABManager), typeof(EtceteraAndroidManager), typeof(VungleAndroid) })
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				start[field] = field.GetValue(null);
			}
		}
	}

	/// <summary>
	/// Each game gets its own temporary folder for prefs and web files, removed in Dispose.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory("puzzles").FullName;
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	public Game()
	{
		foreach (KeyValuePair<FieldInfo, object> field in start)
		{
			field.Key.SetValue(null, field.Value);
		}
		// Not among the types reset above, so cleared by hand.
		GoogleIAB.owned.Clear();
		// Tests that need another culture set it after this constructor.
		CultureInfo.CurrentUICulture = new CultureInfo("en-US");
		// Points the host's prefs and web server into this game's folder, so Saved must follow
		// construction.
		Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(folder, "prefs.txt"));
		Environment.SetEnvironmentVariable("WWW_ROOT", Path.Combine(folder, "www"));
		Console.SetOut(output);
		Player.Reset();
	}

	public string Output
	{
		get { return output.ToString(); }
	}

	// A saved pref, as an earlier run of the game left it.
	public Game Saved(string key, object value)
	{
		// Ints are saved as ints; any other value is cast to string and throws if it is not one.
		if (value is int)
		{
			PlayerPrefs.SetInt(key, (int)value);
		}
		else
		{
			PlayerPrefs.SetString(key, (string)value);
		}
		return this;
	}

	// A settings file whose lines from `first` on are `lines` (5: Google, 10: Amazon, 15: Fuhu); 20 lines in all.
	public Game Settings(string url, int first, params string[] lines)
	{
		string[] file = new string[20];
		for (int index = 0; index < file.Length; index++)
		{
			file[index] = index >= first && index - first < lines.Length ? lines[index - first] : "#";
		}
		return Web(url, System.Text.Encoding.UTF8.GetBytes(string.Join("\n", file)));
	}

	// A file that the studio's web server serves at `url`.
	public Game Web(string url, byte[] content)
	{
		Uri address = new Uri(url);
		string path = Path.Combine(folder, "www", address.Host, address.AbsolutePath.TrimStart('/'));
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllBytes(path, content);
		return this;
	}

	public Game Start(string game = "b01", string store = "google", string input = "touch", string url = null)
	{
		Host.Start(game, store, input, url);
		return this;
	}

	// Starts the game and waits through the splash into the menu, until the puzzles have flown in.
	public Game Menu(string game = "b01", string store = "google", string input = "touch")
	{
		return Start(game, store, input).Do("wait 4.5");
	}

	public Game Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Host.Do(command);
		}
		return this;
	}

	// Drags every piece of the puzzle on screen to its place in the picture (pieces sit 2 left of and 2 above the pointer).
	public Game Solve()
	{
		// Stops at the first missing number, so pieces must be numbered from 0 without gaps.
		for (int index = 0; GameObject.Find("piece" + index) != null; index++)
		{
			// Invariant culture keeps the decimal point a dot while tests run under de-DE or
			// fr-FR.
			Do("drag piece" + index + " " + Spot(index).x.ToString(CultureInfo.InvariantCulture) + " " + Spot(index).y.ToString(CultureInfo.InvariantCulture));
		}
		return this;
	}

	// Solves the puzzle, then pops bubbles until 20 popped end it and the game goes back to the menu.
	public Game Finish()
	{
		Solve().Do("wait 0.1");
		// Stops once the scene has left the puzzle or no bubble remains.
		while (Application.loadedLevelName.Contains("_puzzle") && GameObject.Find("bubble(Clone)") != null)
		{
			Do("tap bubble(Clone)");
		}
		return Do("wait 1");
	}

	public static Vector3 Spot(int piece)
	{
		// Four pieces to a row, 2.5 apart across and 3 down; piece 5 gives (-2, -1.5), so it rests
		// at (-4, 0.5).
		return new Vector3(-6.5f + piece % 4 * 2.5f + 2f, 3.5f - piece / 4 * 3f - 2f, 0f);
	}

	public static GameObject Seen(string name)
	{
		return GameObject.Find(name);
	}

	public static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	public static PackedSprite Sprite(string name)
	{
		return (PackedSprite)GameObject.Find(name).GetComponent(typeof(PackedSprite));
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Directory.Delete(folder, true);
	}
}

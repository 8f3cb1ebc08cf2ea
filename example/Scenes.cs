// The scenes, made in code as Unity's scene files would make them: the objects, their components and the scripts'
// public fields wired. Clickable objects get colliders at distinct spots and the names that checkrelease expects.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Host hands Build to Player.sceneBuilder, and Player.LoadLevel calls it with Player.building set,
/// so behaviours made here get Awake only after Build returns and the old scene's unkept objects
/// are destroyed.
/// </summary>
public static class Scenes
{
	public const string First = "splash";

	// The first scene's firstload.gamename.
	public static string game = "b01";

	// The pieces of each ocean (g01) puzzle, as many as gameScript's layout has.
	static readonly int[] oceanPieces = { 5, 8, 7, 7, 5, 9, 6, 9, 9, 7, 8, 9, 9, 8, 9, 9, 10 };

	// The menu's fields whose objects the player taps, under the names checkrelease expects.
	static readonly Dictionary<string, string> buttons = new Dictionary<string, string>
	{
		{ "info", "button_info" }, { "buttonback", "button_back" }, { "icon1", "button_ratethis" },
		{ "icon2", "button_tellafriend" }, { "icon3", "button_visitwebsite" }, { "moregames", "button_moregames" },
		{ "banner", "bannerclick" }, { "fiftysprite", "50percent" }, { "fiftyback", "50_back" },
		{ "button_book", "button_book" }, { "book_back", "book_back" }, { "remove_ads", "remove_ads" },
		{ "button_restore", "button_restore" }, { "more_back", "more_back" }, { "newgame_back", "newgame_back" },
		{ "updateavailable_back", "updateavailable_back" }, { "appoftheday_back", "appoftheday_back" },
		{ "specialbackbutton", "specialbackbutton" }
	};

	/// <summary>
	/// Index of the next free Clickable grid spot; nextSpot / 8 picks one of four rows, so a menu
	/// has 32 spots, and Menu sets it back to 0.
	/// </summary>
	static int nextSpot;

	/// <summary>
	/// Puzzle count for a game prefix; 0 marks an unknown game, which Program rejects and Build
	/// treats as no scene.
	/// </summary>
	public static int Puzzles(string name)
	{
		switch (name)
		{
			case "b01":
			case "c01":
			case "d01":
			case "e01":
			case "f01":
				return 12;
			case "g01":
				return 17;
		}
		return 0;
	}

	public static bool Build(string name)
	{
		if (name == First)
		{
			FirstScene();
			return true;
		}
		if (name == "empty")
		{
			return true;
		}
		string prefix = name.Length > 3 ? name.Substring(0, 3) : name;
		int count = Puzzles(prefix);
		int puzzle;
		if (count > 0 && name == prefix + "_mainmenu")
		{
			Menu(prefix, count);
			return true;
		}
		// The seven characters of "_puzzle" are skipped before the number: "g01_puzzle17" gives
		// 17, within g01's 17, while "b01_puzzle13" or "b01_puzzle0" fall through to false.
		if (count > 0 && name.StartsWith(prefix + "_puzzle") && int.TryParse(name.Substring(prefix.Length + 7), out puzzle) && puzzle >= 1 && puzzle <= count)
		{
			Puzzle(prefix, puzzle);
			return true;
		}
		return false;
	}

	static void FirstScene()
	{
		firstload boot = Make("firstload", 0f, 0f).AddComponent<firstload>();
		boot.gamename = game;
		Wire(boot, null);
		Make("inapp", 0f, 0f).AddComponent<inapp>();
		Make("melrito", 0f, 0f).AddComponent<melrito>();
		Make("domaincheck", 0f, 0f).AddComponent<domaincheck>();
		Make("calculate", 0f, 0f).AddComponent<calculate>();
	}

	static void Menu(string prefix, int count)
	{
		nextSpot = 0;
		Audio();
		mainmenu menu = Make("mainmenu", 0f, 0f).AddComponent<mainmenu>();
		menu.music = Source("music", "music");
		// Icons sit in one row at y 1, spaced 9 for b01 and d01, 5 for f01, 4.1 for g01 and 8.1
		// for c01 and e01; c01's obj12 lands at x 11 × 8.1 = 89.1.
		float spacing = prefix == "b01" || prefix == "d01" ? 9f : prefix == "f01" ? 5f : prefix == "g01" ? 4.1f : 8.1f;
		menu.obj = new GameObject[count + 1];
		// Slot 0 is a placeholder far below the view with no collider, so the icons take slots 1
		// to count, named obj01 onward.
		menu.obj[0] = Make("obj00", 0f, -50f);
		for (int index = 1; index <= count; index++)
		{
			menu.obj[index] = Make("obj" + index.ToString("00"), (index - 1) * spacing, 1f);
			menu.obj[index].AddComponent<Collider>();
		}
		// The banners that slide to x 0 in the more-games panel lie behind the buttons (in Unity their panel hides them).
		float[] bannerRows = { 6.5f, 4f, -1.5f, -4f, -6.5f };
		menu.more_banners = new PackedSprite[7];
		for (int index = 0; index < menu.more_banners.Length; index++)
		{
			// Banners 1 to 5 keep their rows at x 0; banners 6 and 7 are made at 50, 50 but,
			// passed as not placed, Clickable moves them to spot 0 (-10, -6.5) and spot 1 (-7.5,
			// -6.5).
			menu.more_banners[index] = index < bannerRows.Length ? Sprite("banner_" + (index + 1), 0f, bannerRows[index]) : Sprite("banner_" + (index + 1), 50f, 50f);
			// z 1 puts the banners behind the buttons at z 0, since Physics.Raycast keeps the
			// smallest z where boxes overlap.
			menu.more_banners[index].transform.position.z = 1f;
			Clickable(menu.more_banners[index].gameObject, index < bannerRows.Length);
		}
		// Sizes by field name: padlocks are count - 5 (7 for a 12-puzzle game, 12 for g01), and
		// the per-puzzle arrays have count + 1 entries like obj.
		Wire(menu, new Dictionary<string, int>
		{
			{ "stars", 6 }, { "inappmessagesprites", 4 }, { "padlocks", count - 5 }, { "stripes", 8 }, { "buystars", 10 },
			{ "rankingsprites", count + 1 }, { "bookcolorsprites", count + 1 }, { "book3ds", count + 1 },
			{ "fluffyclouds", 3 }, { "specialbanners", 2 }
		});
		Clickable(Make("updateapp", 0f, 0f), false);
		Clickable(Make("getappoftheday", 0f, 0f), false);
	}

	static void Puzzle(string prefix, int puzzle)
	{
		Audio();
		Source("musik", "musik");
		Source("winMusic", "winmusic");
		Make("shape", 0f, 0f);
		Make("pieces", 0f, 0f);
		for (int index = 0; prefix == "f01" && index < 5; index++)
		{
			Make("cloud" + index, index * 5f, 6f);
		}
		gameScript script = Make("gameScript", 0f, 0f).AddComponent<gameScript>();
		script.puzzle = puzzle;
		// An ocean puzzle's piece count comes from oceanPieces at puzzle - 1 (puzzle 3 gives 7);
		// other games have 6 pieces, each with a dummy, while g01 has none.
		int count = prefix == "g01" ? oceanPieces[puzzle - 1] : 6;
		script.pieces = new GameObject[count];
		script.dummys = new GameObject[prefix == "g01" ? 0 : count];
		for (int index = 0; index < count; index++)
		{
			// Pieces fill rows of four, 2.5 apart from x -6.5, each row 3 lower: piece5 is at -4,
			// 0.5.
			script.pieces[index] = Make("piece" + index, -6.5f + index % 4 * 2.5f, 3.5f - index / 4 * 3f);
			script.pieces[index].AddComponent<Collider>();
			if (index < script.dummys.Length)
			{
				script.dummys[index] = Make("dummy" + index, 8.5f, 6f - index * 2.4f);
			}
		}
		script.icon_back = Make("icon_back", 0f, 7.3f);
		// z -20 makes the back icon win Raycast over any collider it overlaps.
		script.icon_back.transform.position.z = -20f;
		script.icon_back.AddComponent<Collider>();
		script.bubble = Sprite("bubble", 0f, -50f);
		script.bubble.gameObject.tag = "bubbles";
		script.bubble.gameObject.AddComponent<Collider>();
		Wire(script, new Dictionary<string, int>
		{
			{ "stars", 6 }, { "endstars", 9 }, { "bubbles", 20 }, { "clouds", 5 }, { "stripes", 8 }, { "fluffyclouds", 3 }
		});
	}

	// AudioC with AudioControl, its six sources and 30 clips (sfx0..sfx29).
	static void Audio()
	{
		AudioControl control = Make("AudioC", 0f, 0f).AddComponent<AudioControl>();
		control.audios = new AudioClip[30];
		for (int index = 0; index < control.audios.Length; index++)
		{
			control.audios[index] = new AudioClip { name = "sfx" + index };
		}
		// Each public GameObject field of AudioControl becomes an object named after the field,
		// with an AudioSource and no clip.
		foreach (FieldInfo field in typeof(AudioControl).GetFields())
		{
			if (field.FieldType == typeof(GameObject))
			{
				field.SetValue(control, Source(field.Name, null));
			}
		}
	}

	// Every public object field of the script still empty gets an object (arrays as many as sizes says).
	static void Wire(MonoBehaviour script, Dictionary<string, int> sizes)
	{
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			Type type = field.FieldType;
			Type item = type.IsArray ? type.GetElementType() : type;
			// Skips fields already set and those whose type, or element type for arrays, is not
			// GameObject, PackedSprite or Material.
			if (field.GetValue(script) != null || (item != typeof(GameObject) && item != typeof(PackedSprite) && item != typeof(Material)))
			{
				continue;
			}
			if (type == typeof(Material))
			{
				field.SetValue(script, new Material { name = field.Name });
			}
			else if (type.IsArray)
			{
				int size;
				// An array's length comes from sizes, else 0, and its entries are named field plus
				// index, e.g. stars0 to stars5.
				Array items = Array.CreateInstance(item, sizes.TryGetValue(field.Name, out size) ? size : 0);
				for (int index = 0; index < items.Length; index++)
				{
					items.SetValue(Part(item, field.Name + index), index);
				}
				field.SetValue(script, items);
			}
			else
			{
				string name;
				// A field listed in buttons gets the button's name, a grid spot and a collider;
				// for any other field name stays null and the object keeps the field's name at the
				// origin without a collider.
				object part = Part(type, buttons.TryGetValue(field.Name, out name) ? name : field.Name);
				if (name != null)
				{
					Clickable(part is GameObject ? (GameObject)part : ((PackedSprite)part).gameObject, false);
				}
				field.SetValue(script, part);
			}
		}
	}

	static object Part(Type type, string name)
	{
		return type == typeof(GameObject) ? (object)Make(name, 0f, 0f) : Sprite(name, 0f, 0f);
	}

	static GameObject Make(string name, float x, float y)
	{
		GameObject made = new GameObject(name);
		made.AddComponent<Renderer>();
		made.transform.position = new Vector3(x, y, 0f);
		return made;
	}

	static PackedSprite Sprite(string name, float x, float y)
	{
		return Make(name, x, y).AddComponent<PackedSprite>();
	}

	static GameObject Source(string name, string clip)
	{
		GameObject made = Make(name, 0f, 0f);
		made.AddComponent<AudioSource>().clip = clip == null ? null : new AudioClip { name = clip };
		return made;
	}

	// A collider; placed where it was put, or at the next free spot on a grid away from the puzzle row.
	static void Clickable(GameObject button, bool placed)
	{
		if (!placed)
		{
			// Spots 0-3 run x -10 to -2.5 and 4-7 x 2.5 to 10, over rows -6.5, -4, 4, 6.5, clear
			// of the icon row: spot 5 gives 5, -6.5 and spot 9 gives -7.5, -4.
			button.transform.position = new Vector3(nextSpot % 8 < 4 ? -10f + nextSpot % 4 * 2.5f : 2.5f + nextSpot % 4 * 2.5f, new[] { -6.5f, -4f, 4f, 6.5f }[nextSpot / 8], 0f);
			nextSpot++;
		}
		// At scale 1 the box holds points within 1 unit on each axis, so spots 2.5 apart never
		// overlap.
		button.AddComponent<Collider>();
	}
}

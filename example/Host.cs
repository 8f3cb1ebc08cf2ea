// The host's part: it starts the game as a store build would and gives the player's input, one command a line:
// wait SECONDS | tap NAME | drag NAME X Y | key escape | look NAME   (# starts a comment)
using System;
using System.Globalization;
using UnityEngine;

public static class Host
{
	// STORE sets the store flags as that store's build would; touch runs as on the phone, mouse as in the editor,
	// web as the web player on the page at url.
	public static void Start(string game, string store, string input, string url = null)
	{
		Player.Reset();
		GameControl.storeisamazon = store == "amazon";
		GameControl.storeisfuhu = store == "fuhu";
		if (input == "touch")
		{
			Application.platform = RuntimePlatform.Android;
		}
		if (input == "web")
		{
			Application.isWebPlayer = true;
			Application.absoluteURL = url;
		}
		Scenes.game = game;
		Player.sceneBuilder = Scenes.Build;
		Player.LoadLevel(Scenes.First);
	}

	public static void Do(string line)
	{
		int comment = line.IndexOf('#');
		string[] words = (comment < 0 ? line : line.Substring(0, comment)).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		if (words[0] == "wait" && words.Length == 2)
		{
			Run((int)Math.Round(Number(words[1]) * 60));
		}
		else if (words[0] == "tap" && words.Length == 2)
		{
			GameObject target = Find(words[1]);
			if (target != null)
			{
				Vector3 spot = Camera.main.WorldToScreenPoint(target.transform.position);
				Player.Pointer(spot, true);
				Run(1);
				Player.Pointer(spot, false);
				Run(1);
			}
		}
		else if (words[0] == "drag" && words.Length == 4)
		{
			GameObject target = Find(words[1]);
			if (target != null)
			{
				Vector3 from = Camera.main.WorldToScreenPoint(target.transform.position);
				Vector3 to = Camera.main.WorldToScreenPoint(new Vector3(Number(words[2]), Number(words[3]), 0f));
				Player.Pointer(from, true);
				Run(1);
				for (int step = 1; step <= 30; step++)
				{
					Player.Pointer(new Vector3(from.x + (to.x - from.x) * step / 30f, from.y + (to.y - from.y) * step / 30f, 0f), true);
					Run(1);
				}
				Run(30);
				Player.Pointer(to, false);
				Run(1);
			}
		}
		else if (words[0] == "key" && words.Length == 2 && words[1] == "escape")
		{
			Player.Key(KeyCode.Escape);
			Run(1);
		}
		else if (words[0] == "look" && words.Length == 2)
		{
			GameObject target = Find(words[1]);
			if (target != null)
			{
				string seen = "[look] " + target.name + " active=" + target.active + " position=" + target.transform.position + " scale=" + target.transform.localScale;
				PackedSprite sprite = (PackedSprite)target.GetComponent(typeof(PackedSprite));
				if (sprite != null)
				{
					seen += " hidden=" + sprite.hidden + " alpha=" + sprite.color.a.ToString("0.00", CultureInfo.InvariantCulture) + " animation=" + (sprite.animation ?? "static");
				}
				Console.WriteLine(seen);
			}
		}
		else
		{
			Console.WriteLine("[error] unknown command: " + line.Trim());
		}
	}

	static void Run(int frames)
	{
		for (int frame = 0; frame < frames && !Player.quit; frame++)
		{
			Player.Frame();
		}
	}

	static GameObject Find(string name)
	{
		GameObject found = GameObject.Find(name);
		if (found == null)
		{
			Console.WriteLine("[error] no active object " + name);
		}
		return found;
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}
}

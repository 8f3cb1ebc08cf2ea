/*
 * Sets up the game at launch when GameControl.storeisfuhu is set, and otherwise removes itself.
 * Awake picks a language code, chooses per-game PlayerPrefs keys and download addresses from
 * GameControl.gamename, and loads saved progress through initsettings. It then starts
 * getwebVersion, which fetches a settings text file within two seconds and copies fixed lines of
 * it into GameControl. The component survives scene loads, and its Update quits the app on Escape.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class melrito : MonoBehaviour
{
	private GameControl gc;

	private string urltextfile;

	private string systemlanguage;

	public string gamename;

	private float timeout;

	private bool error;

	private string system;

	private int textlength;

	public melrito()
	{
		urltextfile = string.Empty;
		systemlanguage = string.Empty;
		gamename = string.Empty;
		timeout = 2f;
		system = "editor";
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	public virtual void Awake()
	{
		if (!GameControl.storeisfuhu)
		{
			Debug.Log("NOT MELRITO, DEACTIVATION #####################################!");
			UnityEngine.Object.Destroy(this);
		}
		if (GameControl.storeisfuhu)
		{
			// Keeping the component across scenes keeps the Escape handler in Update active in
			// later scenes.
			UnityEngine.Object.DontDestroyOnLoad(this);
			Screen.sleepTimeout = -1;
			GameControl.language = 0;
			systemlanguage = Application.systemLanguage.ToString();
			if (systemlanguage == "German")
			{
				GameControl.language = 1;
			}
			if (systemlanguage == "Spanish")
			{
				GameControl.language = 2;
			}
			if (systemlanguage == "French")
			{
				GameControl.language = 3;
			}
			// Each known gamename sets the game number, settings file address, PlayerPrefs keys
			// and banner bundle address. An unknown name leaves urltextfile empty and the
			// GameControl defaults in place.
			if (GameControl.gamename == "d01")
			{
				GameControl.game = 4;
				urltextfile = "http://www.puzzlestudio.example/puzzles/farm2d/farm2dsettings.txt";
				GameControl.stickersfilename = "stickers_farm2d";
				GameControl.rankingsfilename = "rankings_farm2d";
				GameControl.bannerassetbundle_url = "http://www.puzzlestudio.example/puzzles/farm2d/moregames_banner_melrito.assetbundle";
			}
			if (GameControl.gamename == "e01")
			{
				GameControl.game = 3;
				urltextfile = "http://www.puzzlestudio.example/puzzles/dinopuzzle3d/dinopuzzle3dsettings.txt";
				GameControl.stickersfilename = "stickers_dino3d";
				GameControl.rankingsfilename = "rankings_dino3d";
				GameControl.bannerassetbundle_url = "http://www.puzzlestudio.example/puzzles/dinopuzzle3d/moregames_banner_melrito.assetbundle";
			}
			if (GameControl.gamename == "f01")
			{
				GameControl.game = 2;
				urltextfile = "http://www.puzzlestudio.example/puzzles/dinopuzzle/dinopuzzlesettings.txt";
				GameControl.stickersfilename = "stickers_dino";
				GameControl.rankingsfilename = "rankings_dino";
				GameControl.bannerassetbundle_url = "http://www.puzzlestudio.example/puzzles/dinopuzzle/moregames_banner_melrito.assetbundle";
			}
			if (GameControl.gamename == "g01")
			{
				GameControl.game = 1;
				urltextfile = "http://www.puzzlestudio.example/puzzles/oceanpuzzle/oceanpuzzlesettings.txt";
				GameControl.stickersfilename = "stickers";
				GameControl.rankingsfilename = "rankings_ocean";
				GameControl.bannerassetbundle_url = "http://www.puzzlestudio.example/puzzles/oceanpuzzle/moregames_banner_melrito.assetbundle";
			}
			// initsettings must follow the key choices above because it reads stickers and
			// rankings under those keys. The download starts afterwards so it compares against the
			// loaded version and banner link.
			initsettings();
			StartCoroutine_Auto(getwebVersion());
		}
		else
		{
			Debug.Log("STORE IS NOT MELRITO!");
		}
	}

	/// <summary>
	/// Applies screen settings and copies saved progress from PlayerPrefs into GameControl,
	/// replacing missing or too-short values with defaults and writing those defaults back.
	/// </summary>
	public virtual void initsettings()
	{
		Application.targetFrameRate = 60;
		Screen.sleepTimeout = -1;
		Screen.autorotateToLandscapeLeft = false;
		Screen.autorotateToPortrait = false;
		Screen.autorotateToPortraitUpsideDown = false;
		Screen.autorotateToLandscapeRight = false;
		GameControl.version = PlayerPrefs.GetInt("version");
		if (GameControl.version < 1)
		{
			GameControl.version = 1;
		}
		Debug.Log("VERSION: " + GameControl.version);
		GameControl.newgamecount = PlayerPrefs.GetInt("newgamecount");
		GameControl.unlocked = PlayerPrefs.GetInt("isunlocked");
		GameControl.firsttime = PlayerPrefs.GetInt("firsttime");
		GameControl.numberofstarts = PlayerPrefs.GetInt("numberofstarts");
		GameControl.bannercount = PlayerPrefs.GetInt("bannercount");
		GameControl.promotion = false;
		GameControl.numberofplays = PlayerPrefs.GetInt("numberofplays");
		GameControl.nextlocal = PlayerPrefs.GetInt("nextlocal");
		if (GameControl.nextlocal < 84600)
		{
			GameControl.nextlocal = 169200;
			PlayerPrefs.SetInt("nextlocal", GameControl.nextlocal);
		}
		GameControl.bookisactive = PlayerPrefs.GetInt("bookisactive");
		GameControl.bookisactive = 1;
		GameControl.stickers = PlayerPrefs.GetString(GameControl.stickersfilename);
		// Fewer than 2 characters, which includes a missing key, counts as no saved stickers. The
		// default is written back, and numberofstarts is zeroed in memory only.
		if (Extensions.get_length(GameControl.stickers) < 2)
		{
			Debug.Log("resetstickers");
			GameControl.stickers = "00000000000000000000000000000000000000000000000000";
			PlayerPrefs.SetString(GameControl.stickersfilename, GameControl.stickers);
			GameControl.numberofstarts = 0;
		}
		GameControl.rankings = PlayerPrefs.GetString(GameControl.rankingsfilename);
		if (Extensions.get_length(GameControl.rankings) < 2)
		{
			Debug.Log("resetrankings");
			GameControl.rankings = "00000000000000000000000000000000000000000000000000";
			PlayerPrefs.SetString(GameControl.rankingsfilename, GameControl.rankings);
		}
		GameControl.bannerlink = PlayerPrefs.GetString("currentbannerlink");
		// With no usable saved link, both bannerlink and newbannerlink start as
		// standardbannerlink, and that value is saved.
		if (Extensions.get_length(GameControl.bannerlink) < 2)
		{
			GameControl.bannerlink = GameControl.standardbannerlink;
			GameControl.newbannerlink = GameControl.standardbannerlink;
			PlayerPrefs.SetString("currentbannerlink", GameControl.bannerlink);
		}
		GameControl.bannerlinktwo = PlayerPrefs.GetString("bannerlinktwo");
		Debug.Log("gc.stickersfilename: " + GameControl.stickersfilename + "," + GameControl.stickers);
	}

	public virtual IEnumerator getwebVersion()
	{
		// With no network the coroutine ends at once, and GameControl keeps the locally loaded
		// values.
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			Debug.Log("Version could not be retrieved.");
			yield break;
		}
		Debug.Log("getting data");
		error = false;
		// With timeout at 2 seconds, a start at Time.time 10 gives a deadline of 12; the loop
		// yields one frame at a time until then or until the request finishes.
		float Deadline = Time.time + timeout;
		WWW Request = new WWW(urltextfile);
		Debug.Log("getting data from: " + urltextfile);
		while (Time.time < Deadline && !Request.isDone)
		{
			yield return null;
		}
		// A request still running at the deadline counts as an error, the same as one that reports
		// an error.
		error = Request.error != null || !(Time.time < Deadline);
		if (error)
		{
			Debug.Log("## Version could not be retrieved");
		}
		else if (Extensions.get_length(Request.text) > 5)
		{
			string[] Lines = Request.text.Split('\n');
			textlength = Extensions.get_length(Lines);
			if (GameControl.storeisfuhu == true)
			{
				system = Lines[15];
				GameControl.webversion = UnityBuiltins.parseInt(Lines[16]);
				GameControl.newbannerlink = Lines[17];
				GameControl.status = Lines[18];
				GameControl.fuhuupdatelink = Lines[19];
				Debug.Log("MELRITO UPDATE: " + GameControl.fuhuupdatelink);
			}
			Debug.Log("system: " + system + ";  version: " + GameControl.version + ";  status: " + GameControl.status + ";  link: " + GameControl.newbannerlink);
			Debug.Log("received banner link: " + GameControl.newbannerlink + ", gc.standardbannerlink: " + GameControl.standardbannerlink);
			// A link counts as new only when it is longer than 10 characters and differs from both
			// the current and the standard link. bannercount is raised in memory, not saved here.
			if (Extensions.get_length(GameControl.newbannerlink) > 6 && GameControl.newbannerlink != GameControl.bannerlink && GameControl.newbannerlink != GameControl.standardbannerlink && Extensions.get_length(GameControl.newbannerlink) > 10)
			{
				Debug.Log("NEW BANNER! BANNERCOUNT++");
				GameControl.newgame = 1;
				GameControl.bannercount++;
			}
			Debug.Log("NEUESTE VERSION IST V" + GameControl.webversion);
			// Example: a stored 1 and a downloaded 3 make version 3, which is saved, and
			// updateavailable is set. On the next launch the stored 3 no longer triggers this
			// unless the file's number rises.
			if (GameControl.version < GameControl.webversion)
			{
				GameControl.version = GameControl.webversion;
				PlayerPrefs.SetInt("version", GameControl.version);
				Debug.Log("UPDATE AVAILABLE!");
				GameControl.updateavailable = true;
			}
		}
		Request.Dispose();
		yield return null;
	}
}

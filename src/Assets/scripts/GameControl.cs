/*
 * Holds game-wide state as static fields, which outlive scene loads and are read and written
 * directly by the other scripts. firstload.Awake sets gamename. melrito.Awake uses it to pick the
 * game number, PlayerPrefs keys and download addresses. initsettings then loads saved progress
 * under those keys, and getwebVersion later overwrites the version, status and banner fields from
 * a downloaded settings file. AudioControl reads soundon from here.
 */
using System;
using UnityEngine;

[Serializable]
public class GameControl : MonoBehaviour
{
	/// <summary>
	/// firstload.Awake replaces this with its inspector value. firstload compares it with b01 and
	/// appends _mainmenu to it to form the menu scene name.
	/// </summary>
	[NonSerialized]
	public static string gamename = "b01";

	/// <summary>
	/// melrito.Awake maps the system language to 0 by default, 1 for German, 2 for Spanish and 3
	/// for French; firstload's test mode forces 2.
	/// </summary>
	[NonSerialized]
	public static int language;

	[NonSerialized]
	public static bool testmode;

	[NonSerialized]
	public static bool storeisamazon;

	[NonSerialized]
	public static bool storeisfuhu;

	[NonSerialized]
	public static bool fiftypercent;

	[NonSerialized]
	public static int removeadsactiv;

	/// <summary>
	/// Launch counter kept in PlayerPrefs under bootups; firstload increments and saves it once the
	/// intro fade ends.
	/// </summary>
	[NonSerialized]
	public static int bootups;

	[NonSerialized]
	public static int askforreviewafterunlock;

	[NonSerialized]
	public static bool vungleactiv;

	[NonSerialized]
	public static bool finishedgame;

	/// <summary>
	/// initsettings raises any stored value below 84600 to 169200 and saves it, so a first launch,
	/// which reads 0, gets 169200.
	/// </summary>
	[NonSerialized]
	public static int nextlocal;

	[NonSerialized]
	public static bool ismobile;

	[NonSerialized]
	public static int numberofplays;

	[NonSerialized]
	public static bool waitforrate;

	[NonSerialized]
	public static int bannercount;

	[NonSerialized]
	public static int newgame;

	[NonSerialized]
	public static int newgamecount;

	[NonSerialized]
	public static int firsttime;

	[NonSerialized]
	public static float targetx;

	[NonSerialized]
	public static float targety;

	[NonSerialized]
	public static bool updateavailable;

	[NonSerialized]
	public static int unlocked;

	[NonSerialized]
	public static bool promotion;

	[NonSerialized]
	public static WWW PendingBundle;

	[NonSerialized]
	public static bool assetbundleisloaded;

	[NonSerialized]
	public static AssetBundle myLoadedAssetBundle;

	[NonSerialized]
	public static int bookisactive;

	[NonSerialized]
	public static int newsticker;

	[NonSerialized]
	public static int newranking;

	[NonSerialized]
	public static bool buybuttonispressed;

	[NonSerialized]
	public static int fireworks;

	[NonSerialized]
	public static bool sellprocess;

	[NonSerialized]
	public static bool storeisready;

	[NonSerialized]
	public static bool restartstore;

	[NonSerialized]
	public static bool bannerisactiv;

	[NonSerialized]
	public static bool showiads;

	[NonSerialized]
	public static int iadsoffset;

	[NonSerialized]
	public static bool restorebuttonispressed;

	[NonSerialized]
	public static float androidtimeout;

	[NonSerialized]
	public static int numberofstarts;

	[NonSerialized]
	public static string country = "cars3d";

	[NonSerialized]
	public static string bannerassetbundle_url = string.Empty;

	[NonSerialized]
	public static string fuhuupdatelink = string.Empty;

	[NonSerialized]
	public static bool specialatstart = true;

	[NonSerialized]
	public static int flipit = 1;

	[NonSerialized]
	public static bool vungle = true;

	/// <summary>
	/// melrito.Awake sets 4, 3, 2 or 1 for d01, e01, f01 and g01; any other gamename keeps 3.
	/// </summary>
	[NonSerialized]
	public static int game = 3;

	[NonSerialized]
	public static string status = string.Empty;

	/// <summary>
	/// Used for bannerlink when the saved link is shorter than 2 characters; the new-banner check
	/// also ignores links equal to it.
	/// </summary>
	[NonSerialized]
	public static string standardbannerlink = string.Empty;

	[NonSerialized]
	public static string bannerlinktwo = string.Empty;

	[NonSerialized]
	public static string appleId = "YOUR_APPLE_APP_ID";

	[NonSerialized]
	public static string ituneslink = string.Empty;

	[NonSerialized]
	public static string googleplaystorelink = string.Empty;

	[NonSerialized]
	public static string amazonstorelink = string.Empty;

	[NonSerialized]
	public static string amazonlink = string.Empty;

	[NonSerialized]
	public static string googleplayupdatelink = string.Empty;

	[NonSerialized]
	public static string jpglocal = string.Empty;

	[NonSerialized]
	public static string jpgname = string.Empty;

	[NonSerialized]
	public static string reviewquestion = "Do you like this game?";

	[NonSerialized]
	public static string revieworder = "Please review the game if you do!";

	[NonSerialized]
	public static string inapptitle = string.Empty;

	[NonSerialized]
	public static string inappmessage = string.Empty;

	/// <summary>
	/// PlayerPrefs key under which stickers is stored; melrito.Awake replaces it per game before
	/// initsettings reads it.
	/// </summary>
	[NonSerialized]
	public static string stickersfilename = "stickers";

	[NonSerialized]
	public static string bannerlink = string.Empty;

	[NonSerialized]
	public static string newbannerlink = string.Empty;

	[NonSerialized]
	public static int checkbanneronce = 1;

	[NonSerialized]
	public static int checklinkonce = 1;

	[NonSerialized]
	public static string textfile = string.Empty;

	[NonSerialized]
	public static string more_bannerlink1 = string.Empty;

	[NonSerialized]
	public static string more_bannerlink2 = string.Empty;

	[NonSerialized]
	public static string more_bannerlink3 = string.Empty;

	[NonSerialized]
	public static string more_bannerlink4 = string.Empty;

	[NonSerialized]
	public static string more_bannerlink5 = string.Empty;

	[NonSerialized]
	public static string more_bannerlink6 = string.Empty;

	[NonSerialized]
	public static string more_bannerlink7 = string.Empty;

	/// <summary>
	/// AudioControl.sfx plays anything only when this is exactly 1.
	/// </summary>
	[NonSerialized]
	public static int soundon = 1;

	[NonSerialized]
	public static int hidepic = -1;

	/// <summary>
	/// Locally stored version. initsettings loads it with a floor of 1, and getwebVersion raises it
	/// to webversion when the downloaded number is higher.
	/// </summary>
	[NonSerialized]
	public static int version = 1;

	[NonSerialized]
	public static int webversion = 1;

	[NonSerialized]
	public static string tutorial = "111111";

	/// <summary>
	/// Defaults to a string of 0s. initsettings restores this default when the stored string is
	/// shorter than 2 characters, and does the same for rankings.
	/// </summary>
	[NonSerialized]
	public static string stickers = "00000000000000000000000000000000000000000000000000";

	[NonSerialized]
	public static string rankings = "00000000000000000000000000000000000000000000000000";

	[NonSerialized]
	public static string rankingsfilename = "rankings_dino";

	[NonSerialized]
	public static string menu = string.Empty;

	[NonSerialized]
	public static string redeemMessage = string.Empty;

	[NonSerialized]
	public static string sendprintme = string.Empty;

	[NonSerialized]
	public static string ratmode = string.Empty;

	[NonSerialized]
	public static string output = string.Empty;

	[NonSerialized]
	public static float maxmenuright = -55f;
}

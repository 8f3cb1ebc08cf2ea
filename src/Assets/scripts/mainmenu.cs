/*
 * Holds the state of a Unity main-menu behaviour. The public GameObject and PackedSprite fields
 * are serialized, so they are filled in the Unity inspector. The private fields keep running
 * values such as alphas, timers, sine phases, flags and mode numbers. Fields are grouped by screen
 * element under short header comments, and several arrays come in pairs of equal length. Private
 * fields start either at their written initializers or at the C# defaults of zero, false or null.
 */
using UnityEngine;
using Prime31;
using System;

[System.Serializable]
public partial class mainmenu : MonoBehaviour {
	/// <summary>
	/// Private and not serialized, so the inspector never fills this reference, and it stays null
	/// until code assigns it.
	/// </summary>
	GameControl gameControl;
	/// <summary>
	/// RaycastHit is a struct, so this field holds a default value rather than null.
	/// </summary>
	RaycastHit hit;
	public GameObject sub_melrito;
	public GameObject infocontainer_melrito, melrito_button_info;
	public GameObject fuhuinfoback, melrito_button_book;
	/// <summary>
	/// The length of each public array comes from the inspector, not from this code.
	/// </summary>
	public GameObject[] book3ds;
	public PackedSprite remove_ads_l, remove_ads;
	int lockedpuzzles = 5;
	// main_bar
	public PackedSprite main_bar_middle;
	float mainbarmiddlealpha;
	public GameObject alle_banner;
	float deltay;
	float firsty;
	float lasty;
	// hand
	public PackedSprite hand;
	float handseq;
	float handtime;
	float handalpha;
	bool handin;
	bool infohand;
	bool morehand;
	bool newhand;
	float handsin;
	public GameObject but_dummy;
	public PackedSprite[] fluffyclouds;
	// music
	public GameObject music;
	float musicvol = 0.6f;
	// restorebutton
	public GameObject button_restore;
	public PackedSprite MenuButtonFour;
	public PackedSprite loadingstorecircle;
	public PackedSprite lightblue;
	public PackedSprite[] inappmessagesprites;
	public PackedSprite inappback;
	float inapptimeout;
	// getall
	public GameObject getallcontainer;
	public PackedSprite getalltext, getallpic;
	float getallsin;
	// ranking
	public PackedSprite[] rankingsprites;
	bool rankingfx;
	/// <summary>
	/// Starts as string.Empty rather than null, so string operations on it work before any
	/// assignment; the other strings here do the same.
	/// </summary>
	string rankingstring = string.Empty;
	// rate
	public PackedSprite rate;
	bool ratin;
	float ratalpha;
	float rateouttime;
	// buystars
	public PackedSprite[] buystars;
	/// <summary>
	/// Holds 26 entries, as bsalpha, BaseX and BaseY do, so any index from 0 to 25 is valid in all
	/// four.
	/// </summary>
	float[] bsscale = new float[26];
	float[] bsalpha = new float[26];
	// moregames
	public GameObject moregames;
	public PackedSprite whiteback_morgames;
	bool morgamesin;
	float morgamesalpha;
	float moresin;
	// info
	public GameObject info;
	// newgames
	bool newgamein;
	float newgamesalpha;
	public PackedSprite whiteback_newgame;
	// subcontainers
	public GameObject moregamescontainer;
	public PackedSprite more_back;
	public PackedSprite[] more_banners;
	public GameObject newgamescontainer;
	public PackedSprite newgame_back;
	public GameObject banner;
	public GameObject buyme_container;
	// bookcontainer
	public GameObject bookcontainer;
	public PackedSprite[] bookcolorsprites;
	public PackedSprite book_back;
	int bookmode;
	int bookshrink;
	float bookbackalpha;
	float newstickeralpha;
	public GameObject button_book;
	public PackedSprite c_book;
	// updateavailablecontainer
	public GameObject updateavailablecontainer;
	public GameObject updateavailable_back;
	public PackedSprite updateavailable;
	float updateavailablealpha = 1;
	string subject = string.Empty;
	string body = string.Empty;
	// appofthedaycontainer
	public GameObject appofthedaycontainer;
	public PackedSprite appoftheday;
	public PackedSprite appoftheday_back;
	float appofthedayalpha;
	int promotionmode;
	/// <summary>
	/// Starts at -1, a value no array index can take.
	/// </summary>
	int pressed = -1;
	float deltax;
	float firstx;
	float lastx;
	int wait;
	int loopIndex;
	public PackedSprite[] stars;
	float StarDepth = -6;
	public PackedSprite faderfront;
	float frontalpha = 1;
	/// <summary>
	/// Also starts at -1, unlike the other mode numbers, which default to 0.
	/// </summary>
	int fademode = -1;
	public GameObject menuContainer;
	int loadlevel;
	int loadstatus;
	float buttonpercentage = 0.75f;
	public GameObject[] obj;
	public PackedSprite[] padlocks;
	public PackedSprite icon1,icon2,icon3,a_text,b_text;
	public PackedSprite MenuButtonOne,MenuButtonTwo,MenuButtonThree;
	public GameObject submenu,infocontainer;
	public GameObject buttonback;
	public GameObject credits;
	public PackedSprite credits_a,credits_b;
	float creditsalpha;
	bool sellit;
	int bumb;
	int bumbstatus;
	float[] BaseX = new float[26];
	float[] BaseY = new float[26];
	/// <summary>
	/// Holds 24 entries, as slowa does, which is two fewer than BaseX and BaseY, so an index of 24
	/// or 25 fits only those longer arrays.
	/// </summary>
	float[] sinus = new float[24];
	float[] slowa = new float[24];
	float slow;
	bool showbook;
	string locallink = string.Empty;
	float scaler = 1.2f;
	int waitabit = 2;
	float currenttime;
	float stripetime;
	int RandomStripeIndex;
	public PackedSprite ground;
	float gxsin; 
	public PackedSprite[] stripes;
	/// <summary>
	/// Eight entries, matching stripa; only index 3 starts at 1, and the rest start at 0.
	/// </summary>
	int[] stripmode = new int[] {0,0,0,1,0,0,0,0};
	float[] stripa = new float[8];
	bool menuin = true;
	float menuspeed;
	bool bubblesin = true;
	float bubblespeed;
	float hover;
	bool infoin;
	float infospeed;
	// ding
	bool ding = true;

	// touch
	bool ismoving;
	float fingerx;
	float fingery;
	int touchfinger;
	string appofthedayurl = string.Empty;
	string language = string.Empty;
	// storeloading
	bool storeloading;
	float circlealpha;
	float circlespin;
	float cirecletime;
	float lightbluealpha;
	string inappmessage = string.Empty;
	float inappmessagealpha;
	// buystarsrestart
	float restartmusic;
	float restartvol;
	bool restart;
	bool buystarsactive;
	int waiter;
	int starnumber;
	bool starani;
	float starrotation;
	int starmode;
	float staralpha;
	float starscal;
	float starspeed;
	float starrotationspeed;
	bool waitforstorerestart;
	float inappstorerestarttimeout;
	float timeout = 2;
	bool error;
	float waitUntil;
	bool bannerisnew;
	int checkbannereachtime = 1;
	float maxbannery = 16;
	int specialpromotion;
	bool specialnews;
	/// <summary>
	/// Like gameControl, this is a private reference that starts null.
	/// </summary>
	AudioControl audioControl;
	bool videoonce = true;
	public GameObject specialcontainer;
	public PackedSprite[] specialbanners;
	public PackedSprite specialbackground;
	public PackedSprite specialbackbutton;
	public PackedSprite specialhead;
	float specialzoom = 6;
	float specialapha;
	float specialbuttonalpha;
	float specialsin;
	public PackedSprite infospecial;
	int spbanner;
	// fiftycontainer
	public GameObject fiftycontainer;
	/// <summary>
	/// Three inspector-assigned sprites declared on one line, all of the same PackedSprite type.
	/// </summary>
	public PackedSprite fiftysprite, fiftyback, fiftybackground;
	float fiftyalpha;
}

/*
 * Runs one scene of a drag-and-drop shape puzzle. Pieces first ease from where they stand when the
 * scene starts into a tray spot, and the player drags each one back. A drop within two units of
 * its start spot counts as correct and locks the piece in. Start reads the per-game and per-puzzle
 * layout. Update polls touch or mouse, calls checkpress and checkrelease, and moves every piece
 * through its status states along with the shadow copies that follow it. When the placed count
 * reaches many, the outro releases poppable bubbles and star effects, and a fader loads the game's
 * main menu. showhand moves a hand sprite that demonstrates a drag on the first run, and bubble
 * popping plus the back icon after the first win; its ghost flag pauses input and piece updates
 * meanwhile.
 */
using System;
using UnityEngine;

[Serializable]
public class gameScript : MonoBehaviour
{
	private GameControl gc;
	public PackedSprite hand;
	/// <summary>
	/// Step of the hand demonstration in showhand: 0 is idle, 1 to 4 is the first-run drag demo, 5
	/// to 11 is the post-win bubble and back-icon demo. Update only calls showhand while this is
	/// above zero.
	/// </summary>
	private float handseq;
	/// <summary>
	/// Deadline in milliseconds, on the same Time.time × 1000 clock as currenttime, that the
	/// current hand step waits for before it moves on.
	/// </summary>
	private float handtime;
	/// <summary>
	/// Hand opacity. It changes by 0.025 per frame, so a full fade in or out takes 40 frames.
	/// </summary>
	private float handalpha;
	/// <summary>
	/// While true the hand fades in. Once false it fades out, and reaching zero alpha ends the
	/// sequence by setting handseq back to 0.
	/// </summary>
	private bool handin;
	private bool infohand;
	private bool morehand;
	/// <summary>
	/// Set during the drag demo. While true, Update skips all input polling and the whole per-piece
	/// loop, so showhand can move piece 0 directly without Update overwriting its position or
	/// scale.
	/// </summary>
	private bool ghost;
	/// <summary>
	/// Index of the bubble the hand reaches for in steps 6 and 7. It counts from 0 up to 6, so the
	/// demo visits seven bubbles and the scene needs at least that many.
	/// </summary>
	private int searchfor;
	public PackedSprite puzzlebox;
	public PackedSprite blackback;
	/// <summary>
	/// Opacity of the puzzle box and its black backing, faded out after a c01 or b01 win.
	/// </summary>
	private float puzzleboxalpha;
	/// <summary>
	/// Puzzle number within the game. It picks the tray layout in Start, indexes the stickers
	/// string on a win, and for e01 picks which scale axes are driven (below 8 versus 8 and up).
	/// </summary>
	public int puzzle;
	public Material shadow;
	public PackedSprite foreground;
	private float foregroundalpha;
	private GameObject music;
	private GameObject winmusic;
	public GameObject icon_back;
	public GameObject[] dummys;
	public float updateInterval;
	/// <summary>
	/// Value that showfps splits into digits; the constructor starts it at 50.
	/// </summary>
	private int fps;
	private float accum;
	private int frames;
	private float timeleft;
	public PackedSprite[] stripes;
	/// <summary>
	/// Per-stripe state for the g01 background: 0 idle, 1 fading in, 2 fading out. It has eight
	/// slots, matching the 0 to 7 range of the random pick in specials.
	/// </summary>
	private int[] stripmode;
	private float[] stripa;
	/// <summary>
	/// Parent group whose position is added to every piece's cx and cy each frame, so moving it (as
	/// specials does after a win) carries all pieces together.
	/// </summary>
	private GameObject allpieces;
	private GameObject shape;
	private bool alive;
	/// <summary>
	/// Rest position the pieces group floats toward after a win; set per g01 puzzle and left at
	/// zero otherwise.
	/// </summary>
	private float finalx;
	private float finaly;
	private float flx;
	private float fly;
	/// <summary>
	/// Amplitude of the post-win sway; it grows by one unit per second until it passes 0.5.
	/// </summary>
	private float floatmulti;
	private float floatsin;
	private float floatcos;
	/// <summary>
	/// Divisor of the post-win group easing. It starts at 10000 so the group barely moves, then
	/// shrinks by 5% per frame until it is 20 or less.
	/// </summary>
	private int floatslow;
	public GameObject[] clouds;
	public PackedSprite[] fluffyclouds;
	public GameObject[] pieces;
	public PackedSprite[] stars;
	public PackedSprite faderfront;
	private float frontalpha;
	/// <summary>
	/// Screen fader state. 1 fades the cover away at scene start. 0 is the playable state, and only
	/// then does the back icon respond. -1 fades the cover in and the music out. -2 waits a few
	/// frames and loads the main menu.
	/// </summary>
	private int fademode;
	private int wait;
	public PackedSprite ground;
	private float gxsin;
	public GameObject endstar;
	public PackedSprite[] endstars;
	private bool showendstar;
	/// <summary>
	/// Per-piece state: -1 not yet sent to the tray, 1 easing to its tray spot, 2 resting in the
	/// tray, 3 held by the pointer, 4 snapping to its target, 5 locked in place, 11 held by the
	/// hand demo. checkpress only picks up values below 3.
	/// </summary>
	private int[] status;
	/// <summary>
	/// Scale a piece shrinks to while it sits in the tray; set per game and per puzzle in Start.
	/// </summary>
	private float shrink;
	public PackedSprite bubble;
	public PackedSprite[] bubbles;
	/// <summary>
	/// Per-bubble data: floatx is the sway phase, bx the centre x, by the current y, upy the
	/// vertical speed and bs the base scale. Each array has 26 slots, which caps the bubbles array
	/// at 26.
	/// </summary>
	private float[] floatx;
	private float[] bx;
	private float[] by;
	private float[] upy;
	private float[] bs;
	/// <summary>
	/// Scratch extreme rebuilt every outro frame to find choosenbubble, the bubble furthest behind
	/// in its direction of travel.
	/// </summary>
	private float lasty;
	private int choosenbubble;
	/// <summary>
	/// Count of bubbles popped; reaching 20 after the win starts the fade to the menu.
	/// </summary>
	private int bubblecatched;
	public PackedSprite explode;
	private float currentz;
	private int puzzlemode;
	/// <summary>
	/// Number of correct drops needed to win. For g01 it comes from the puzzle table; for other
	/// games it equals pieces.Length.
	/// </summary>
	private int many;
	private bool outro;
	private int correct;
	/// <summary>
	/// Per-piece scale before any game-specific axis handling. It has 18 slots, like sinus, so a
	/// scene can hold at most 18 pieces.
	/// </summary>
	private float[] scal;
	/// <summary>
	/// Target position of each piece, read from where the piece stands when Start runs.
	/// </summary>
	private float[] tx;
	private float[] ty;
	/// <summary>
	/// Current position of each piece relative to allpieces. Update writes allpieces plus this
	/// value into the piece transform every frame.
	/// </summary>
	private float[] cx;
	private float[] cy;
	/// <summary>
	/// Phase of the small pulse a held piece shows while it hovers within two units of its target.
	/// </summary>
	private float[] sinus;
	/// <summary>
	/// Tray position of each piece. It comes from the dummys' scene positions, or from the g01
	/// puzzle table.
	/// </summary>
	private float[] sx;
	private float[] sy;
	private RaycastHit hit;
	/// <summary>
	/// Mouse latch: -1 when up, 1 while Fire1 is held. It stops a second press from starting before
	/// the release is handled.
	/// </summary>
	private int pressed;
	/// <summary>
	/// Index of the piece being dragged, or -1 when none is held. checkpress only picks a piece
	/// while this is -1.
	/// </summary>
	private int pickedpiece;
	/// <summary>
	/// Held-piece index copied in checkrelease. It stays readable after pickedpiece is reset to -1
	/// there.
	/// </summary>
	private int i;
	private float z;
	private int winsound;
	private float mx;
	private float my;
	private bool gameover;
	private int fadeout;
	private float fadeoutalpha;
	private float currenttime;
	/// <summary>
	/// Time in milliseconds of the last random stripe pick; a new pick happens every 1500 ms.
	/// </summary>
	private float stripetime;
	private int ran;
	private int turbo;
	/// <summary>
	/// Burst state for the six stars placed on a correct drop. placestars resets it and
	/// animatestars runs it while starani is true.
	/// </summary>
	private bool starani;
	private float starrotation;
	private int starmode;
	private float staralpha;
	private float starscal;
	private float starspeed;
	private float starrotationspeed;
	/// <summary>
	/// Stops checkpress from picking up pieces during the first-run drag demo until the hand has
	/// dropped piece 0.
	/// </summary>
	private bool blocktouch;
	private float musicvol;
	/// <summary>
	/// Piece 0's x scale as it stands when Start runs. b01 to e01 rebuild every piece's and dummy's
	/// scale from it, because Update overwrites the transforms' own scale each frame.
	/// </summary>
	private float scalefactor;
	private AudioControl ac;
	/// <summary>
	/// Finger id of the most recent touch that began. It is copied into currentfinger only when
	/// that touch picks up a piece.
	/// </summary>
	private int touchfinger;
	/// <summary>
	/// Finger whose movement drags the held piece and whose lift triggers checkrelease.
	/// </summary>
	private int currentfinger;
	/// <summary>
	/// Screen point of the last press or release, used by checkpress for its raycast.
	/// </summary>
	private float fingerx;
	private float fingery;
	/// <summary>
	/// Screen point the held piece follows, updated while the finger moves or the mouse button is
	/// held.
	/// </summary>
	private float movex;
	private float movey;
	private int iadsstep;
	/// <summary>
	/// Hundreds, tens and units of fps as split by showfps.
	/// </summary>
	private int[] digi;
	private int scorecalc;
	private int m;
	/// <summary>
	/// Per-end-star data for indexes 0 to 8. Index 8 is the large main star and is animated
	/// separately from 0 to 7.
	/// </summary>
	private float[] endstaralpha;
	private float[] endstarrot;
	private float[] endstarzoom;
	private float[] endstarscal;
	private int[] esmode;
	/// <summary>
	/// How many of end stars 0 to 7 are animating; it grows by one every five frames up to 8, which
	/// staggers their start.
	/// </summary>
	private int endmany;
	/// <summary>
	/// Frame counter that paces endmany.
	/// </summary>
	private int rhytm;
	/// <summary>
	/// Opacity and scale of main end star 8.
	/// </summary>
	private float mainstaralpha;
	private float mainstarscal;

	/// <summary>
	/// Sets the starting values. Every piece starts at status -1, so the first Update sends it to
	/// the tray. fademode 1 with a fully opaque cover makes the scene fade in, and end star scales
	/// start at 0.5.
	/// </summary>
	public gameScript()
	{
		puzzleboxalpha = 1f;
		puzzle = 1;
		this.updateInterval = 0.5f;
		this.fps = 50;
		this.stripmode = new int[8];
		this.stripa = new float[8];
		this.floatcos = 1f;
		this.floatslow = 10000;
		this.frontalpha = 1f;
		this.fademode = 1;
		// 24 slots, all -1. Only the first pieces.Length entries are used.
		this.status = new int[]
		{
			-1, -1, -1, -1, -1, -1, -1, -1,
			-1, -1, -1, -1, -1, -1, -1, -1,
			-1, -1, -1, -1, -1, -1, -1, -1
		};
		this.shrink = 0.5f;
		this.floatx = new float[26];
		this.bx = new float[26];
		this.by = new float[26];
		this.upy = new float[26];
		this.bs = new float[26];
		// 18 starting scales of 1; Update sets each to shrink when the piece first enters the
		// tray.
		this.scal = new float[]
		{
			1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f,
			1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f
		};
		// tx, ty, cx and cy have 19 slots while scal and sinus have 18, so scal and sinus set the
		// piece limit.
		this.tx = new float[19];
		this.ty = new float[19];
		this.cx = new float[19];
		this.cy = new float[19];
		this.sinus = new float[18];
		this.sx = new float[26];
		this.sy = new float[26];
		this.pressed = -1;
		this.pickedpiece = -1;
		// Sound index for the first correct drop. checkrelease raises it by one per drop, so later
		// drops play higher-numbered sounds.
		this.winsound = 11;
		this.fadeoutalpha = 1f;
		this.musicvol = 0.75f;
		this.digi = new int[3];
		this.scorecalc = 50;
		this.endstaralpha = new float[9];
		this.endstarrot = new float[9];
		// Only the main star starts with zoom speed, so it grows from its first frame while stars
		// 0 to 7 first ease toward scale 1.
		this.endstarzoom = new float[]
		{
			0f,
			0f,
			0f,
			0f,
			0f,
			0f,
			0f,
			0f,
			0.5f
		};
		this.endstarscal = new float[]
		{
			0.5f,
			0.5f,
			0.5f,
			0.5f,
			0.5f,
			0.5f,
			0.5f,
			0.5f,
			0.5f
		};
		this.esmode = new int[9];
		this.endmany = 1;
		// Starting scale of the main end star, which animateendstars then grows.
		this.mainstarscal = 0.05f;
	}
	
	/// <summary>
	/// Reads the layout for the current game name and puzzle, finds the shared scene objects,
	/// spawns the bubbles and records piece positions. All of this must happen before the first
	/// Update, which reads sx, sy, tx, ty and many. Some game names run several of the blocks
	/// below; for d01 and e01 the dummy block also overwrites the sx and sy the tray uses.
	/// </summary>
	public virtual void Start()
	{
		// b01 and c01 share this setup: end star at x 4, foreground parked off screen at y -50,
		// full music volume, and the puzzle box and black backing shown until the win fades them.
		if (GameControl.gamename == "b01")
		{
			this.shrink = 0.5f;
			Vector3 position = this.endstar.transform.position;
			position.x = 4f;
			this.endstar.transform.position = position;
			// Captured here because Update rewrites every piece's localScale from this value each
			// frame, so the original x scale can't be read later.
			this.scalefactor = this.pieces[0].transform.localScale.x;
			Vector3 position2 = this.foreground.transform.position;
			position2.y = -50f;
			this.foreground.transform.position = position2;
			this.musicvol = 1f;
			this.puzzlebox.Hide(false);
			this.blackback.Hide(false);
		}
		if (GameControl.gamename == "c01")
		{
			this.shrink = 0.5f;
			Vector3 position3 = this.endstar.transform.position;
			position3.x = 4f;
			this.endstar.transform.position = position3;
			this.scalefactor = this.pieces[0].transform.localScale.x;
			Vector3 position4 = this.foreground.transform.position;
			position4.y = -50f;
			this.foreground.transform.position = position4;
			this.musicvol = 1f;
			this.puzzlebox.Hide(false);
			this.blackback.Hide(false);
		}
		// d01 matches b01 and c01 except that the end star sits at x -0.6 and the puzzle box and
		// backing are left as they are.
		if (GameControl.gamename == "d01")
		{
			this.shrink = 0.5f;
			Vector3 position5 = this.endstar.transform.position;
			position5.x = -0.6f;
			this.endstar.transform.position = position5;
			this.scalefactor = this.pieces[0].transform.localScale.x;
			Vector3 position6 = this.foreground.transform.position;
			position6.y = -50f;
			this.foreground.transform.position = position6;
			this.musicvol = 1f;
		}
		Debug.Log("scalefactor: " + this.scalefactor);
		// e01 negates the captured scale for puzzles 1 to 7. With that, Update's scal ×
		// -scalefactor gives a positive x, and the z axis takes the negative value.
		if (GameControl.gamename == "e01")
		{
			this.shrink = 0.5f;
			Vector3 position7 = this.endstar.transform.position;
			position7.x = -0.6f;
			this.endstar.transform.position = position7;
			this.scalefactor = -this.pieces[0].transform.localScale.x;
			if (this.puzzle > 7)
			{
				this.scalefactor = this.pieces[0].transform.localScale.x;
			}
		}
		// First run only. The flag is saved at once, so the drag demo plays a single time across
		// launches. Touch stays blocked until the demo drops piece 0.
		if (PlayerPrefs.GetInt("tutorial5") != 1)
		{
			PlayerPrefs.SetInt("tutorial5", 1);
			Debug.Log("handseq_5");
			this.blocktouch = true;
			// Time.time is in seconds, so ×1000 converts to the millisecond clock used by
			// currenttime; the hand starts moving 750 ms after scene start.
			this.handtime = Time.time * 1000f + 750f;
			this.handin = true;
			this.handseq = 1f;
		}
		// With iadsoffset at 1, the back icon moves to (12.75, 5.5). Update also subtracts
		// iadsoffset from every tray x, so the tray shifts left by the same integer amount.
		if (GameControl.iadsoffset == 1)
		{
			Vector3 position8 = this.icon_back.transform.position;
			position8.x = 12.75f;
			this.icon_back.transform.position = position8;
			Vector3 position9 = this.icon_back.transform.position;
			position9.y = 5.5f;
			this.icon_back.transform.position = position9;
		}
		this.ac = (AudioControl)GameObject.Find("AudioC").GetComponent(typeof(AudioControl));
		// Chooses the input path in Update: touches on Android and iOS, the Fire1 button and mouse
		// position elsewhere.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			GameControl.ismobile = true;
		}
		else
		{
			GameControl.ismobile = false;
		}
		this.timeleft = this.updateInterval;
		// Makes end stars 0 to 8 transparent, so the endstars array must hold at least nine
		// sprites.
		for (int num19 = 0; num19 < 9; num19++)
		{
			this.endstars[num19].SetColor(new Color(1f, 1f, 1f, 0f));
		}
		// A piece's starting scene position is its solved position. cx starts equal to tx until
		// the first Update moves the piece to the tray.
		for (int num20 = 0; num20 < this.pieces.Length; num20++)
		{
			this.tx[num20] = this.pieces[num20].transform.position.x;
			this.cx[num20] = this.tx[num20];
		}
		for (int num21 = 0; num21 < this.pieces.Length; num21++)
		{
			this.ty[num21] = this.pieces[num21].transform.position.y;
			this.cy[num21] = this.ty[num21];
		}
		// These objects are located by name, so the scene must contain objects named musik,
		// winMusic, shape and pieces; the music volume is applied right away.
		this.music = GameObject.Find("musik");
		this.winmusic = GameObject.Find("winMusic");
		this.shape = GameObject.Find("shape");
		this.allpieces = GameObject.Find("pieces");
		this.music.audio.volume = this.musicvol;
		// f01 fills the first five cloud slots by name, so clouds needs at least five entries
		// there.
		if (GameControl.gamename == "f01")
		{
			this.clouds[0] = GameObject.Find("cloud0");
			this.clouds[1] = GameObject.Find("cloud1");
			this.clouds[2] = GameObject.Find("cloud2");
			this.clouds[3] = GameObject.Find("cloud3");
			this.clouds[4] = GameObject.Find("cloud4");
		}
		// Spawns one bubble per slot, each a quarter unit deeper in z than the last. A random sway
		// phase in 0 to 5 and a centre x in -13 to 13 keep the group from moving in step.
		for (int num22 = 0; num22 < this.bubbles.Length; num22++)
		{
			this.bubbles[num22] = (PackedSprite)UnityEngine.Object.Instantiate(this.bubble, new Vector3(0f, -20f, -30f + (float)num22 * 0.25f), Quaternion.identity);
			this.floatx[num22] = UnityEngine.Random.value * 5f;
			this.bx[num22] = UnityEngine.Random.value * 26f - 13f;
			// g01 bubbles start below the screen, with y between -27 and -11, and rise. The other
			// listed games start them above, with y between 11 and 27, and let them fall.
			if (GameControl.gamename == "g01")
			{
				this.by[num22] = -UnityEngine.Random.value * 16f - 11f;
			}
			if (GameControl.gamename == "f01" || GameControl.gamename == "e01" || GameControl.gamename == "d01" || GameControl.gamename == "c01" || GameControl.gamename == "b01")
			{
				this.by[num22] = UnityEngine.Random.value * 16f + 11f;
			}
			// Vertical speed between 2 and 4. Update multiplies it by 1.25, so a bubble moves 2.5
			// to 5 units per second.
			this.upy[num22] = 2f + UnityEngine.Random.value * 2f;
			this.bs[num22] = 0.5f + UnityEngine.Random.value * 0.25f;
		}
		// Here each dummy's scene position becomes the matching piece's tray spot. The dummy is
		// then given the shadow material and parked at y -50 until Update starts using it as that
		// piece's shadow.
		if (GameControl.gamename == "c01" || GameControl.gamename == "b01")
		{
			this.many = this.pieces.Length;
			for (int num23 = 0; num23 < this.dummys.Length; num23++)
			{
				this.sx[num23] = this.dummys[num23].transform.position.x;
				this.sy[num23] = this.dummys[num23].transform.position.y;
				if (GameControl.gamename == "c01" || GameControl.gamename == "b01")
				{
					this.dummys[num23].renderer.material = this.shadow;
				}
				Vector3 position10 = this.dummys[num23].transform.position;
				position10.y = -50f;
				this.dummys[num23].transform.position = position10;
			}
		}
		if (GameControl.gamename == "d01")
		{
			this.many = this.pieces.Length;
			for (int num26 = 0; num26 < this.dummys.Length; num26++)
			{
				this.sx[num26] = this.dummys[num26].transform.position.x;
				this.sy[num26] = this.dummys[num26].transform.position.y;
				if (GameControl.gamename == "d01")
				{
					this.dummys[num26].renderer.material = this.shadow;
				}
				Vector3 position11 = this.dummys[num26].transform.position;
				position11.y = -50f;
				this.dummys[num26].transform.position = position11;
			}
		}
		if (GameControl.gamename == "e01")
		{
			this.many = this.pieces.Length;
			for (int num29 = 0; num29 < this.dummys.Length; num29++)
			{
				this.sx[num29] = this.dummys[num29].transform.position.x;
				this.sy[num29] = this.dummys[num29].transform.position.y;
				if (GameControl.gamename == "e01")
				{
					this.dummys[num29].renderer.material = this.shadow;
				}
				Vector3 position12 = this.dummys[num29].transform.position;
				position12.y = -50f;
				this.dummys[num29].transform.position = position12;
			}
		}
		// f01 reuses the dummies as tray markers without the shadow material and then sets the
		// tray scale per puzzle, 0.6 to 0.8.
		if (GameControl.gamename == "f01")
		{
			this.shrink = 0.7f;
			this.many = this.pieces.Length;
			Vector3 position13 = this.endstar.transform.position;
			position13.x = 5f;
			this.endstar.transform.position = position13;
			for (int num34 = 0; num34 < this.dummys.Length; num34++)
			{
				this.sx[num34] = this.dummys[num34].transform.position.x;
				this.sy[num34] = this.dummys[num34].transform.position.y;
				Vector3 position14 = this.dummys[num34].transform.position;
				position14.y = -50f;
				this.dummys[num34].transform.position = position14;
			}
			if (this.puzzle == 1)
			{
				this.shrink = 0.7f;
				Vector3 position15 = this.endstar.transform.position;
				position15.x = 4.1f;
				this.endstar.transform.position = position15;
			}
			if (this.puzzle == 2)
			{
				this.shrink = 0.75f;
			}
			if (this.puzzle == 3)
			{
				this.shrink = 0.6f;
			}
			if (this.puzzle == 4)
			{
				this.shrink = 0.7f;
			}
			if (this.puzzle == 5)
			{
				this.shrink = 0.7f;
			}
			if (this.puzzle == 6)
			{
				this.shrink = 0.7f;
			}
			if (this.puzzle == 7)
			{
				this.shrink = 0.7f;
			}
			if (this.puzzle == 8)
			{
				this.shrink = 0.7f;
			}
			if (this.puzzle == 9)
			{
				this.shrink = 0.7f;
			}
			if (this.puzzle == 10)
			{
				this.shrink = 0.8f;
			}
			if (this.puzzle == 11)
			{
				this.shrink = 0.8f;
			}
			if (this.puzzle == 12)
			{
				this.shrink = 0.8f;
			}
		}
		// g01 takes its tray spots from the table below rather than from dummies, one (sx, sy)
		// pair per piece. Update reads sx and sy for every entry of pieces, so each table needs at
		// least pieces.Length values.
		if (GameControl.gamename == "g01")
		{
			// Setting game to 1 lets specials run the stripes, the ground sway and the post-win
			// float of the pieces group.
			GameControl.game = 1;
			if (this.puzzle == 1)
			{
				this.sx = new float[]
				{
					6.8f,
					9.6f,
					4.8f,
					5f,
					8.9f
				};
				this.sy = new float[]
				{
					-6.6f,
					-1.8f,
					-1.46f,
					3.3f,
					3.2f
				};
				// Pieces needed to win this puzzle, matching the length of its tray table.
				this.many = 5;
				this.shrink = 0.7f;
				Vector3 position16 = this.endstar.transform.position;
				position16.x = 0f;
				this.endstar.transform.position = position16;
				// Where the pieces group settles after the win; specials eases allpieces toward
				// this point.
				this.finalx = 4.5f;
				this.finaly = 0f;
			}
			if (this.puzzle == 2)
			{
				this.sx = new float[]
				{
					0.88f,
					4.15f,
					7.7f,
					-11.5f,
					-8.25f,
					-5.28f,
					-2.26f,
					11f
				};
				this.sy = new float[]
				{
					-6.42f,
					-6.45f,
					-6.71f,
					-6.4f,
					-6.74f,
					-7.26f,
					-7.06f,
					-7f
				};
				this.many = 8;
				this.shrink = 0.6f;
				Vector3 position17 = this.endstar.transform.position;
				position17.x = 3.5f;
				this.endstar.transform.position = position17;
				this.finalx = 0.5f;
				this.finaly = -2.7f;
			}
			if (this.puzzle == 3)
			{
				this.sx = new float[]
				{
					10.86f,
					10.54f,
					5.12f,
					8f,
					5.57f,
					10.16f,
					5.66f
				};
				this.sy = new float[]
				{
					3.6f,
					-6.47f,
					3.82f,
					3.48f,
					-1.99f,
					-1.19f,
					-7.08f
				};
				this.many = 7;
				this.shrink = 0.6f;
				Vector3 position18 = this.endstar.transform.position;
				position18.x = 0f;
				this.endstar.transform.position = position18;
				this.finalx = 4.2f;
				this.finaly = 0f;
			}
			if (this.puzzle == 4)
			{
				Debug.Log("Puzzle4");
				this.sx = new float[]
				{
					7.73f,
					0.72f,
					-3.36f,
					-11.25f,
					-6.6f,
					11.41f,
					4.05f
				};
				this.sy = new float[]
				{
					-7.1f,
					-7.13f,
					-7.11f,
					-6.79f,
					-6.74f,
					-6.99f,
					-6.97f
				};
				this.many = 7;
				this.shrink = 0.55f;
				Vector3 position19 = this.endstar.transform.position;
				position19.x = 3.5f;
				this.endstar.transform.position = position19;
				this.finalx = 0.2f;
				this.finaly = -2.5f;
			}
			if (this.puzzle == 5)
			{
				Debug.Log("Puzzle5");
				this.sx = new float[]
				{
					9.3f,
					6.76f,
					6.96f,
					11.13f,
					10.75f
				};
				this.sy = new float[]
				{
					-7.62f,
					-3.06f,
					2.46f,
					-2.79f,
					2.35f
				};
				this.many = 5;
				this.shrink = 0.6f;
				Vector3 position20 = this.endstar.transform.position;
				position20.x = 0f;
				this.endstar.transform.position = position20;
				this.finalx = 4f;
				this.finaly = 0f;
			}
			if (this.puzzle == 6)
			{
				Debug.Log("Puzzle6");
				this.sx = new float[]
				{
					9.97f,
					-6.68f,
					6.23f,
					-10.49f,
					2.45f,
					9.83f,
					-1.09f,
					10.44f,
					10.04f
				};
				this.sy = new float[]
				{
					-3.02f,
					-7.65f,
					-6.81f,
					-6.97f,
					-7.66f,
					-0.07f,
					-7.52f,
					-7.09f,
					3.28f
				};
				this.many = 9;
				this.shrink = 0.6f;
				Vector3 position21 = this.endstar.transform.position;
				position21.x = 0f;
				this.endstar.transform.position = position21;
				this.finalx = 3.2f;
				this.finaly = -1.6f;
			}
			if (this.puzzle == 7)
			{
				Debug.Log("Puzzle7");
				this.sx = new float[]
				{
					10.93f,
					5.95f,
					5.69f,
					10.63f,
					5.89f,
					10.64f
				};
				this.sy = new float[]
				{
					-6.51f,
					3.19f,
					-6.85f,
					3.15f,
					-2.38f,
					-1.63f
				};
				this.many = 6;
				this.shrink = 0.6f;
				Vector3 position22 = this.endstar.transform.position;
				position22.x = -0.5f;
				this.endstar.transform.position = position22;
				this.finalx = 4.3f;
				this.finaly = 0f;
			}
			if (this.puzzle == 8)
			{
				Debug.Log("Puzzle8");
				this.sx = new float[]
				{
					7.15f,
					4.1f,
					11.13f,
					11.39f,
					7.77f,
					4.43f,
					11.14f,
					7.96f,
					4.01f
				};
				this.sy = new float[]
				{
					0.08f,
					-4.68f,
					4.63f,
					-4.35f,
					-4.67f,
					4.64f,
					0.017f,
					4.27f,
					0.328f
				};
				this.many = 9;
				this.shrink = 0.6f;
				Vector3 position23 = this.endstar.transform.position;
				position23.x = -1.3f;
				this.endstar.transform.position = position23;
				this.finalx = 5f;
				this.finaly = 0.2f;
			}
			if (this.puzzle == 9)
			{
				Debug.Log("Puzzle9");
				this.sx = new float[]
				{
					6.36f,
					9.98f,
					-4.02f,
					-11.72f,
					10.25f,
					10.12f,
					-7.79f,
					2.73f,
					-1.02f
				};
				this.sy = new float[]
				{
					-7.15f,
					-1.38f,
					-6.63f,
					-6.86f,
					-6.17f,
					2.44f,
					-7.09f,
					-7.34f,
					-7.43f
				};
				this.many = 9;
				this.shrink = 0.6f;
				Vector3 position24 = this.endstar.transform.position;
				position24.x = 0f;
				this.endstar.transform.position = position24;
				this.finalx = 2.7f;
				this.finaly = -2.15f;
			}
			if (this.puzzle == 10)
			{
				Debug.Log("Puzzle10");
				this.sx = new float[]
				{
					6.41f,
					-3.44f,
					10.63f,
					2.89f,
					-10.95f,
					-0.19f,
					-6.89f
				};
				this.sy = new float[]
				{
					-7.5f,
					-7.46f,
					-7.27f,
					-7.66f,
					-7.41f,
					-7.47f,
					-7.38f
				};
				this.many = 7;
				this.shrink = 0.65f;
				Vector3 position25 = this.endstar.transform.position;
				position25.x = 4f;
				this.endstar.transform.position = position25;
				this.finalx = 0.7f;
				this.finaly = -2.2f;
			}
			if (this.puzzle == 11)
			{
				Debug.Log("Puzzle11");
				this.sx = new float[]
				{
					4.38f,
					-10.43f,
					-0.1f,
					10.19f,
					9.75f,
					-4.83f,
					10.26f,
					9.97f
				};
				this.sy = new float[]
				{
					-7.45f,
					-7.33f,
					-6.95f,
					-4.19f,
					3.63f,
					-7.13f,
					-7.6f,
					-0.85f
				};
				this.many = 8;
				this.shrink = 0.7f;
				Vector3 position26 = this.endstar.transform.position;
				position26.x = 2f;
				this.endstar.transform.position = position26;
				this.finalx = 2.4f;
				this.finaly = -1.3f;
			}
			if (this.puzzle == 12)
			{
				Debug.Log("Puzzle12");
				this.sx = new float[]
				{
					10.54f,
					5.3f,
					1.32f,
					10.32f,
					-3.11f,
					10.19f,
					-6.87f,
					10.56f,
					-10.81f
				};
				this.sy = new float[]
				{
					1.01f,
					-6.42f,
					-6.95f,
					-6.32f,
					-7.17f,
					4.82f,
					-7.64f,
					-2.67f,
					-7.3f
				};
				this.many = 9;
				this.shrink = 0.7f;
				Vector3 position27 = this.endstar.transform.position;
				position27.x = 1f;
				this.endstar.transform.position = position27;
				this.finalx = 2.3f;
				this.finaly = -2.8f;
			}
			if (this.puzzle == 13)
			{
				Debug.Log("Puzzle13");
				this.sx = new float[]
				{
					10.26f,
					-2.21f,
					10.06f,
					2.46f,
					10.22f,
					-11.52f,
					6.83f,
					-7.27f,
					10.17f
				};
				this.sy = new float[]
				{
					3.58f,
					6.86f,
					-0.65f,
					6.8f,
					-4.31f,
					6.8f,
					6.93f,
					7.02f,
					-7.59f
				};
				this.many = 9;
				this.shrink = 0.7f;
				Vector3 position28 = this.endstar.transform.position;
				position28.x = 2f;
				this.endstar.transform.position = position28;
				this.finalx = 2.5f;
				this.finaly = 0f;
			}
			if (this.puzzle == 14)
			{
				Debug.Log("Puzzle14");
				this.sx = new float[]
				{
					10.38f,
					6.04f,
					-2.21f,
					10.63f,
					1.84f,
					-6.95f,
					10.69f,
					-11.21f
				};
				this.sy = new float[]
				{
					-1.65f,
					-6.74f,
					-6.92f,
					2.34f,
					-7.15f,
					-6.87f,
					-6.73f,
					-7.02f
				};
				this.many = 8;
				this.shrink = 0.7f;
				Vector3 position29 = this.endstar.transform.position;
				position29.x = 1f;
				this.endstar.transform.position = position29;
				this.finalx = 3.8f;
				this.finaly = -3f;
			}
			if (this.puzzle == 15)
			{
				Debug.Log("Puzzle15");
				this.sx = new float[]
				{
					10.06f,
					1.72f,
					-2.17f,
					6.25f,
					10.19f,
					-11.21f,
					-6.64f,
					10.63f,
					-10.91f
				};
				this.sy = new float[]
				{
					1.07f,
					-8.11f,
					-8.13f,
					-8.32f,
					-3.68f,
					-8.32f,
					-7.88f,
					-7.97f,
					-4.6f
				};
				this.many = 9;
				this.shrink = 0.7f;
				Vector3 position30 = this.endstar.transform.position;
				position30.x = 1f;
				this.endstar.transform.position = position30;
				this.finalx = 0f;
				this.finaly = 0f;
			}
			if (this.puzzle == 16)
			{
				Debug.Log("Puzzle16");
				this.sx = new float[]
				{
					10.48f,
					-4.52f,
					6.83f,
					-8.06f,
					10.15f,
					3.07f,
					-11.18f,
					-0.58f,
					10.1f
				};
				this.sy = new float[]
				{
					-7.91f,
					-7.92f,
					-7.23f,
					-7.53f,
					-4.13f,
					-8.11f,
					-5.65f,
					-7.67f,
					0.52f
				};
				this.many = 9;
				this.shrink = 0.7f;
				Vector3 position31 = this.endstar.transform.position;
				position31.x = 1f;
				this.endstar.transform.position = position31;
				this.finalx = -0.5f;
				this.finaly = -1.2f;
			}
			if (this.puzzle == 17)
			{
				Debug.Log("Puzzle17");
				this.sx = new float[]
				{
					8.59f,
					-8.24f,
					-6.82f,
					10.57f,
					-10.85f,
					9.51f,
					-9.9f,
					10.3f,
					-10.75f,
					-11.4f
				};
				this.sy = new float[]
				{
					1.63f,
					2f,
					-8.1f,
					-7.52f,
					-8.28f,
					-4.21f,
					-4.87f,
					-1.55f,
					-1.81f,
					4.9f
				};
				this.many = 10;
				this.shrink = 0.6f;
				Vector3 position32 = this.endstar.transform.position;
				position32.x = 5f;
				this.endstar.transform.position = position32;
				this.finalx = -0.5f;
				this.finaly = 0.5f;
			}
		}
		// Gives each piece its own depth, one unit apart starting at -10, so overlapping tray
		// pieces don't share a depth. Update applies the same depth when a piece enters the tray.
		for (int num73 = 0; num73 < this.pieces.Length; num73++)
		{
			float num74 = -10f + (float)num73 * 1f;
			Vector3 position33 = this.pieces[num73].transform.position;
			position33.z = num74;
			this.pieces[num73].transform.position = position33;
		}
		// g01 stripes start hidden; specials shows them one at a time as they fade in.
		if (GameControl.gamename == "g01")
		{
			for (int num76 = 0; num76 < this.stripes.Length; num76++)
			{
				this.stripes[num76].Hide(true);
			}
		}
	}
	
	/// <summary>
	/// Handles a press at (fingerx, fingery) with a raycast into the scene. One hit can pop an
	/// outro bubble, start the fade-out through the back icon, or pick up a piece. Update calls it
	/// on a touch that begins or on a Fire1 press.
	/// </summary>
	public virtual void checkpress()
	{
		Debug.Log("checkpress");
		// Nothing happens when the ray hits no collider, so presses on empty background are
		// ignored.
		if (Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3(this.fingerx, this.fingery, 0f)), out this.hit, float.PositiveInfinity))
		{
			// Bubbles can be popped only after the win. The explosion is moved onto the bubble and
			// scaled to 1.25× its size, or 2.5× for e01.
			if (this.outro && this.hit.collider.gameObject.tag == "bubbles")
			{
				this.bubblecatched++;
				this.explode.transform.position = this.hit.collider.gameObject.transform.position;
				if (GameControl.gamename != "e01")
				{
					float x = this.hit.collider.gameObject.transform.localScale.x * 1.25f;
					Vector3 localScale = this.explode.transform.localScale;
					localScale.x = x;
					this.explode.transform.localScale = localScale;
					float y = this.hit.collider.gameObject.transform.localScale.y * 1.25f;
					Vector3 localScale2 = this.explode.transform.localScale;
					localScale2.y = y;
					this.explode.transform.localScale = localScale2;
				}
				else
				{
					float x2 = this.hit.collider.gameObject.transform.localScale.x * 2.5f;
					Vector3 localScale3 = this.explode.transform.localScale;
					localScale3.x = x2;
					this.explode.transform.localScale = localScale3;
					float y2 = this.hit.collider.gameObject.transform.localScale.y * 2.5f;
					Vector3 localScale4 = this.explode.transform.localScale;
					localScale4.y = y2;
					this.explode.transform.localScale = localScale4;
				}
				this.explode.PlayAnim(0);
				this.ac.sfx(4);
				// The popped bubble is pushed to z -50 and deactivated, so later rays can't hit it
				// again; bubblecatched counts it toward the 20 that end the scene.
				float num2 = -50f;
				Vector3 vector = this.hit.collider.gameObject.transform.position;
				vector.z = num2;
				this.hit.collider.gameObject.transform.position = vector;
				this.hit.collider.gameObject.active = false;
			}
			// The back icon works only in fade state 0, so a press during the opening fade or an
			// exit already in progress is ignored. It squeezes the icon to 0.9, which the fade-out
			// code eases back to 1, and stops the hand.
			if (this.hit.collider.gameObject.name == "icon_back" && this.fademode == 0)
			{
				float num3 = 0.9f;
				Vector3 localScale5 = this.icon_back.transform.localScale;
				localScale5.x = num3;
				this.icon_back.transform.localScale = localScale5;
				float num5 = 0.9f;
				Vector3 localScale6 = this.icon_back.transform.localScale;
				localScale6.y = num5;
				this.icon_back.transform.localScale = localScale6;
				this.handseq = 0f;
				this.handin = false;
				this.fademode = -1;
				this.ac.sfx(5);
			}
			// A new piece can be picked only before the win, when no piece is held and the
			// first-run demo isn't blocking touch.
			if (!this.gameover && this.pickedpiece == -1 && !this.blocktouch)
			{
				for (int num7 = 0; num7 < this.pieces.Length; num7++)
				{
					// Pieces are matched by object name, so names must be distinct. Only tray
					// states (-1, 1, 2) qualify, which keeps held, snapping and placed pieces from
					// being grabbed again.
					if (this.hit.collider.gameObject.name == this.pieces[num7].name && this.status[num7] < 3)
					{
						// The finger that picked the piece becomes the one whose movement and lift
						// drive it. The drag point starts at the press point, so the piece doesn't
						// jump toward a stale position.
						this.currentfinger = this.touchfinger;
						this.movex = this.fingerx;
						this.movey = this.fingery;
						Debug.Log("pickedpiece: " + num7);
						this.pickedpiece = num7;
						this.status[num7] = 3;
						this.sinus[num7] = 0f;
						this.ac.sfx(1);
						// A held piece moves to depth -15, outside the -10 upward range used by
						// tray pieces.
						float num8 = -15f;
						Vector3 vector4 = this.pieces[num7].transform.position;
						vector4.z = num8;
						this.pieces[num7].transform.position = vector4;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Decides where the held piece goes when the pointer is released. A drop within two units of
	/// its target counts it as correct and starts the snap; any other drop sends it back to the
	/// tray. Reaching many correct drops starts the outro.
	/// </summary>
	public virtual void checkrelease()
	{
		if (this.pickedpiece != -1)
		{
			this.i = this.pickedpiece;
			// The window is open on both ends: with tx 3, a cx of 4.5 is accepted, while exactly 5
			// or 1 is rejected. cy is checked the same way.
			if (this.cx[this.i] > this.tx[this.i] - 2f && this.cx[this.i] < this.tx[this.i] + 2f && this.cy[this.i] > this.ty[this.i] - 2f && this.cy[this.i] < this.ty[this.i] + 2f)
			{
				this.correct++;
				this.status[this.pickedpiece] = 4;
				this.pickedpiece = -1;
				this.placestars(this.tx[this.i], this.ty[this.i]);
				// Every correct drop but the last plays the current win sound and moves to the
				// next. The index is capped at 20 for g01 and at 29 for the other listed games, so
				// long puzzles repeat the top sound.
				if (this.correct != this.many)
				{
					this.ac.sfx(this.winsound);
					this.winsound++;
					if (GameControl.gamename == "g01" && this.winsound > 20)
					{
						this.winsound = 20;
					}
					if ((GameControl.gamename == "c01" || GameControl.gamename == "b01") && this.winsound > 29)
					{
						this.winsound = 29;
					}
					if (GameControl.gamename == "d01" && this.winsound > 29)
					{
						this.winsound = 29;
					}
					if (GameControl.gamename == "e01" && this.winsound > 29)
					{
						this.winsound = 29;
					}
					if (GameControl.gamename == "f01" && this.winsound > 29)
					{
						this.winsound = 29;
					}
				}
				// The win plays two sounds, swaps the main music for the win music and starts the
				// bubble outro.
				if (this.correct == this.many)
				{
					this.ac.sfx(7);
					this.ac.sfx(3);
					this.music.audio.Stop();
					this.winmusic.audio.Play();
					this.outro = true;
					Debug.Log("gameover");
					// The stickers string is read one character per puzzle number. A "0" at that
					// position marks this puzzle's sticker as new, so the string must be longer
					// than puzzle.
					if (this.puzzle > 0)
					{
						GameControl.bookisactive = 1;
						PlayerPrefs.SetInt("bookisactive", 1);
						if (GameControl.stickers.Substring(this.puzzle, 1) == "0")
						{
							GameControl.newsticker = this.puzzle;
						}
					}
					GameControl.newranking = this.puzzle;
					this.showendstar = true;
					this.gameover = true;
					if (GameControl.gamename == "d01")
					{
						for (int num = 0; num < this.fluffyclouds.Length; num++)
						{
							this.fluffyclouds[num].PlayAnim(1);
						}
					}
					// After the first win ever, the saved flag is set and the bubble-and-back-icon
					// demo starts 2 seconds later at step 5.
					if (PlayerPrefs.GetInt("tutorial6") != 1)
					{
						PlayerPrefs.SetInt("tutorial6", 1);
						Debug.Log("handseq_6");
						this.handtime = Time.time * 1000f + 2000f;
						this.handin = true;
						this.handseq = 5f;
					}
					this.fadeout = 1;
					// Starts the post-win float of the pieces group in specials.
					this.alive = true;
					// For game names other than e01, d01, c01 and b01, the outline shape is moved
					// off screen at y -50 once the puzzle is complete.
					if (GameControl.gamename != "e01" && GameControl.gamename != "d01" && GameControl.gamename != "c01" && GameControl.gamename != "b01")
					{
						float num2 = -50f;
						Vector3 position = this.shape.transform.position;
						float num3 = num2;
						Vector3 vector;
						position.y = num3;
						vector = position;
						this.shape.transform.position = vector;
					}
				}
			}
			else
			{
				// A missed drop returns the piece to state 1, so Update eases it back to its tray
				// spot. Its depth is set to -12 until it settles and gets its layered tray depth
				// back.
				this.status[this.pickedpiece] = 1;
				float num4 = -12f;
				Vector3 position2 = this.pieces[this.pickedpiece].transform.position;
				float num5 = num4;
				Vector3 vector2;
				position2.z = num5;
				vector2 = position2;
				this.pieces[this.pickedpiece].transform.position = vector2;
				this.pickedpiece = -1;
			}
		}
	}
	
	/// <summary>
	/// Per-frame driver. It runs the win fades, the hand demo, the bubble outro, pointer input and
	/// the piece state machine. Then it runs the star effects, the screen fader, the exit triggers
	/// and specials. The piece loop runs only while ghost is false.
	/// </summary>
	public virtual void Update()
	{
		// After a c01 or b01 win, the puzzle box and its backing lose 0.025 alpha per frame, about
		// 40 frames, and are then parked at y -50.
		if ((GameControl.gamename == "c01" || GameControl.gamename == "b01") && this.gameover)
		{
			if (this.puzzleboxalpha > 0f)
			{
				this.puzzleboxalpha -= 0.025f;
				this.puzzlebox.SetColor(new Color(1f, 1f, 1f, this.puzzleboxalpha));
				this.blackback.SetColor(new Color(1f, 1f, 1f, this.puzzleboxalpha));
			}
			else
			{
				float num = -50f;
				Vector3 position = this.blackback.transform.position;
				float num2 = num;
				Vector3 vector;
				position.y = num2;
				vector = position;
				this.blackback.transform.position = vector;
				float num3 = -50f;
				Vector3 position2 = this.puzzlebox.transform.position;
				float num4 = num3;
				Vector3 vector2;
				position2.y = num4;
				vector2 = position2;
				this.puzzlebox.transform.position = vector2;
			}
		}
		// After a d01 win, the foreground moves on screen and fades in by 0.05 per frame until it
		// is opaque.
		if (GameControl.gamename == "d01" && this.gameover)
		{
			float num5 = 0f;
			Vector3 position3 = this.foreground.transform.position;
			float num6 = num5;
			Vector3 vector3;
			position3.y = num6;
			vector3 = position3;
			this.foreground.transform.position = vector3;
			if (this.foregroundalpha < 1f)
			{
				this.foregroundalpha += 0.05f;
				this.foreground.SetColor(new Color(1f, 1f, 1f, this.foregroundalpha));
			}
		}
		// showhand runs before currenttime is refreshed below, so it compares deadlines against
		// the previous frame's time (0 on the first frame).
		if (this.handseq > 0f)
		{
			this.showhand();
		}
		this.currenttime = Time.time * 1000f;
		// choosenbubble and lasty are reset every frame, so the bubble that is furthest behind is
		// found again from current positions.
		if (this.outro)
		{
			this.choosenbubble = 0;
			this.lasty = 50f;
			int num7 = 0;
			while (num7 < this.bubbles.Length)
			{
				this.floatx[num7] = this.floatx[num7] + Time.deltaTime;
				// Each bubble sways around its centre x with amplitude 1, at a speed set by the
				// time added to its phase.
				float num10 = this.bx[num7] + Mathf.Sin(this.floatx[num7]);
				Vector3 position4 = this.bubbles[num7].transform.position;
				position4.x = num10;
				this.bubbles[num7].transform.position = position4;
				if (GameControl.gamename == "g01")
				{
					// Rising bubbles: the lowest one is tracked. For example, a bubble starting at
					// -27 with speed 2 rises 2.5 units per second and passes 13 after 16 seconds.
					this.by[num7] = this.by[num7] + this.upy[num7] * Time.deltaTime * 1.25f;
					if (this.by[num7] < this.lasty)
					{
						this.lasty = this.by[num7];
						this.choosenbubble = num7;
					}
				}
				if (GameControl.gamename == "f01" || GameControl.gamename == "e01" || GameControl.gamename == "d01" || GameControl.gamename == "c01" || GameControl.gamename == "b01")
				{
					// Falling bubbles: comparing by against -lasty tracks the highest bubble, the
					// last one that will leave the bottom of the screen.
					this.by[num7] = this.by[num7] - this.upy[num7] * Time.deltaTime * 1.25f;
					if (this.by[num7] > -this.lasty)
					{
						this.lasty = -this.by[num7];
						this.choosenbubble = num7;
					}
				}
				float num22 = this.by[num7];
				Vector3 position5 = this.bubbles[num7].transform.position;
				position5.y = num22;
				this.bubbles[num7].transform.position = position5;
				// x and y scale wobble in opposite phase by ±0.05 around the base scale, which
				// keeps each bubble looking soft.
				float num24 = this.bs[num7] + Mathf.Sin(this.floatx[num7] * 2f) * 0.05f;
				Vector3 localScale5 = this.bubbles[num7].transform.localScale;
				localScale5.x = num24;
				this.bubbles[num7].transform.localScale = localScale5;
				float num26 = this.bs[num7] + Mathf.Cos(this.floatx[num7] * 2f) * 0.05f;
				Vector3 localScale6 = this.bubbles[num7].transform.localScale;
				localScale6.y = num26;
				this.bubbles[num7].transform.localScale = localScale6;
				num7++;
			}
		}
		// Skipped entirely while the hand demo is dragging piece 0; showhand drives that piece
		// instead.
		if (!this.ghost)
		{
			if (GameControl.ismobile)
			{
				// Every touch is checked each frame. A touch that begins tries a press, a move by
				// the holding finger updates the drag point, and a lift by the holding finger
				// releases the piece.
				int num28 = 0;
				Touch[] touches = Input.touches;
				for (int num29 = touches.Length; num28 < num29; num28++)
				{
					if (touches[num28].phase == TouchPhase.Began)
					{
						this.touchfinger = touches[num28].fingerId;
						this.fingerx = touches[num28].position.x;
						this.fingery = touches[num28].position.y;
						this.checkpress();
					}
					if (touches[num28].phase == TouchPhase.Moved && touches[num28].fingerId == this.currentfinger)
					{
						this.movex = touches[num28].position.x;
						this.movey = touches[num28].position.y;
					}
					if (touches[num28].phase == TouchPhase.Ended)
					{
						this.fingerx = touches[num28].position.x;
						this.fingery = touches[num28].position.y;
						if (touches[num28].fingerId == this.currentfinger)
						{
							this.checkrelease();
						}
					}
				}
			}
			else
			{
				// Mouse path: the press is handled once per click, the drag point follows the
				// mouse while the button is held, and the release runs once.
				if (Input.GetButtonDown("Fire1") && this.pressed == -1)
				{
					this.pressed = 1;
					this.fingerx = Input.mousePosition.x;
					this.fingery = Input.mousePosition.y;
					this.checkpress();
				}
				if (this.pressed == 1)
				{
					this.movex = Input.mousePosition.x;
					this.movey = Input.mousePosition.y;
				}
				if (Input.GetButtonUp("Fire1") && this.pressed == 1)
				{
					this.pressed = -1;
					this.checkrelease();
				}
			}
			int num30 = 0;
			while (num30 < this.pieces.Length)
			{
				// A piece entering the tray starts at its tray spot at tray scale right away, with
				// the tray x moved left by iadsoffset, and then passes to state 1.
				if (this.status[num30] == -1)
				{
					this.scal[num30] = this.shrink;
					this.cx[num30] = this.sx[num30] - GameControl.iadsoffset;
					this.cy[num30] = this.sy[num30];
					float num31 = -10f + (float)num30 * 1f;
					Vector3 position6 = this.pieces[num30].transform.position;
					position6.z = num31;
					this.pieces[num30].transform.position = position6;
					this.status[num30] = 1;
				}
				// Each frame closes 1/15 of the scale gap and 1/20 of the position gap. From cx 10
				// toward a tray x of 0, one step gives 9.5, then 9.025.
				if (this.status[num30] == 1)
				{
					this.scal[num30] = this.scal[num30] - (this.scal[num30] - this.shrink) / 15f;
					this.cx[num30] = this.cx[num30] - (this.cx[num30] - this.sx[num30] + GameControl.iadsoffset) / 20f;
					this.cy[num30] = this.cy[num30] - (this.cy[num30] - this.sy[num30]) / 20f;
					// Within 0.1 on scale and both axes, the piece counts as resting (state 2) and
					// gets its layered depth back.
					if (this.scal[num30] > this.shrink - 0.1f && this.scal[num30] < this.shrink + 0.1f && this.cx[num30] > this.sx[num30] - GameControl.iadsoffset - 0.1f && this.cx[num30] < this.sx[num30] - GameControl.iadsoffset + 0.1f && this.cy[num30] > this.sy[num30] - 0.1f && this.cy[num30] < this.sy[num30] + 0.1f)
					{
						Debug.Log("done: " + num30);
						float num45 = -10f + (float)num30 * 1f;
						Vector3 position7 = this.pieces[num30].transform.position;
						position7.z = num45;
						this.pieces[num30].transform.position = position7;
						this.status[num30] = 2;
					}
				}
				// Converts the drag point to world space at the camera's near plane. It is
				// recomputed for each piece in the loop, with the same result every pass.
				if (this.pickedpiece != -1)
				{
					Vector3 vector10 = Camera.main.ScreenToWorldPoint(new Vector3(this.movex, this.movey, Camera.main.nearClipPlane));
					this.mx = vector10.x;
					this.my = vector10.y;
				}
				// The held piece halves its gap to a point 2 left and 2 above the pointer each
				// frame. From cx 0 with mx 6, it goes to 2, then 3, and settles at 4, which keeps
				// the piece beside the finger instead of under it. Its scale eases to 1.
				if (this.status[num30] == 3)
				{
					this.cx[num30] = this.cx[num30] - (this.cx[num30] - this.mx + 2f) / 2f;
					this.cy[num30] = this.cy[num30] - (this.cy[num30] - this.my - 2f) / 2f;
					this.scal[num30] = this.scal[num30] - (this.scal[num30] - 1f) / 10f;
					// Uses the same two-unit window as checkrelease, so the pulse shows when a
					// drop would be accepted.
					if (this.cx[num30] > this.tx[num30] - 2f && this.cx[num30] < this.tx[num30] + 2f && this.cy[num30] > this.ty[num30] - 2f && this.cy[num30] < this.ty[num30] + 2f)
					{
						this.sinus[num30] = this.sinus[num30] + Time.deltaTime * 10f;
						this.scal[num30] = 1f + Mathf.Sin(this.sinus[num30]) / 20f;
					}
				}
				// A correct piece closes a fifth of its gap to the target each frame at depth 3.
				// Within 0.02 it is set exactly on target at scale 1 and locked as state 5.
				if (this.status[num30] == 4)
				{
					this.cx[num30] = this.cx[num30] - (this.cx[num30] - this.tx[num30]) / 5f;
					this.cy[num30] = this.cy[num30] - (this.cy[num30] - this.ty[num30]) / 5f;
					this.scal[num30] = this.scal[num30] - (this.scal[num30] - 1f) / 5f;
					float num74 = 3f;
					Vector3 position8 = this.pieces[num30].transform.position;
					position8.z = num74;
					this.pieces[num30].transform.position = position8;
					if (this.cx[num30] > this.tx[num30] - 0.02f && this.cx[num30] < this.tx[num30] + 0.02f && this.cy[num30] > this.ty[num30] - 0.02f && this.cy[num30] < this.ty[num30] + 0.02f)
					{
						this.cx[num30] = this.tx[num30];
						this.cy[num30] = this.ty[num30];
						float num76 = this.cx[num30];
						Vector3 position9 = this.pieces[num30].transform.position;
						position9.x = num76;
						this.pieces[num30].transform.position = position9;
						float num78 = this.cy[num30];
						Vector3 position10 = this.pieces[num30].transform.position;
						position10.y = num78;
						this.pieces[num30].transform.position = position10;
						this.scal[num30] = 1f;
						this.status[num30] = 5;
					}
				}
				// The piece's world position is the pieces group position plus its relative cx and
				// cy, so when specials moves the group every piece follows.
				float num80 = this.allpieces.transform.position.x + this.cx[num30];
				Vector3 position11 = this.pieces[num30].transform.position;
				position11.x = num80;
				this.pieces[num30].transform.position = position11;
				float num82 = this.allpieces.transform.position.y + this.cy[num30];
				Vector3 position12 = this.pieces[num30].transform.position;
				position12.y = num82;
				this.pieces[num30].transform.position = position12;
				// For d01, c01 and b01 the y scale takes the opposite sign of x. With scalefactor
				// 0.8 and scal 0.5, that gives x 0.4 and y -0.4.
				if (GameControl.gamename == "d01" || GameControl.gamename == "c01" || GameControl.gamename == "b01")
				{
					Vector3 localScale7 = this.pieces[num30].transform.localScale;
					localScale7.x = this.scal[num30] * this.scalefactor;
					this.pieces[num30].transform.localScale = localScale7;
					Vector3 localScale8 = this.pieces[num30].transform.localScale;
					localScale8.y = this.scal[num30] * -this.scalefactor;
					this.pieces[num30].transform.localScale = localScale8;
					// An unplaced piece gets its dummy as a matching shadow; a locked piece's
					// dummy is parked at y -50.
					if (this.status[num30] != 5)
					{
						this.placedummy(num30);
						Vector3 localScale9 = this.dummys[num30].transform.localScale;
						localScale9.x = this.scal[num30] * this.scalefactor;
						this.dummys[num30].transform.localScale = localScale9;
						Vector3 localScale10 = this.dummys[num30].transform.localScale;
						localScale10.y = this.scal[num30] * -this.scalefactor;
						this.dummys[num30].transform.localScale = localScale10;
					}
					else
					{
						Vector3 position13 = this.dummys[num30].transform.position;
						position13.y = -50f;
						this.dummys[num30].transform.position = position13;
					}
				}
				else if (GameControl.gamename == "e01")
				{
					if (this.puzzle < 8)
					{
						Vector3 localScale11 = this.pieces[num30].transform.localScale;
						localScale11.x = this.scal[num30] * -this.scalefactor;
						this.pieces[num30].transform.localScale = localScale11;
						Vector3 localScale12 = this.pieces[num30].transform.localScale;
						localScale12.z = this.scal[num30] * this.scalefactor;
						this.pieces[num30].transform.localScale = localScale12;
					}
					else
					{
						Vector3 localScale13 = this.pieces[num30].transform.localScale;
						localScale13.x = this.scal[num30] * this.scalefactor;
						this.pieces[num30].transform.localScale = localScale13;
						Vector3 localScale14 = this.pieces[num30].transform.localScale;
						localScale14.y = this.scal[num30] * -this.scalefactor;
						this.pieces[num30].transform.localScale = localScale14;
					}
					if (this.status[num30] != 5)
					{
						this.placedummy(num30);
						if (this.puzzle < 8)
						{
							Vector3 localScale15 = this.dummys[num30].transform.localScale;
							localScale15.x = this.scal[num30] * -this.scalefactor;
							this.dummys[num30].transform.localScale = localScale15;
							Vector3 localScale16 = this.dummys[num30].transform.localScale;
							localScale16.z = this.scal[num30] * this.scalefactor;
							this.dummys[num30].transform.localScale = localScale16;
						}
						else
						{
							Vector3 localScale17 = this.dummys[num30].transform.localScale;
							localScale17.x = this.scal[num30] * this.scalefactor;
							this.dummys[num30].transform.localScale = localScale17;
							Vector3 localScale18 = this.dummys[num30].transform.localScale;
							localScale18.y = this.scal[num30] * -this.scalefactor;
							this.dummys[num30].transform.localScale = localScale18;
						}
					}
					else
					{
						Vector3 position14 = this.dummys[num30].transform.position;
						position14.y = -50f;
						this.dummys[num30].transform.position = position14;
					}
				}
				else
				{
					Vector3 localScale19 = this.pieces[num30].transform.localScale;
					localScale19.x = this.scal[num30];
					this.pieces[num30].transform.localScale = localScale19;
					Vector3 localScale20 = this.pieces[num30].transform.localScale;
					localScale20.y = this.scal[num30];
					this.pieces[num30].transform.localScale = localScale20;
				}
				num30++;
			}
		}
		// The correct-drop burst and the win stars run only while their flags are set by
		// placestars and checkrelease.
		if (this.starani)
		{
			this.animatestars();
		}
		if (this.showendstar)
		{
			this.animateendstars();
		}
		// The opening cover loses 0.05 alpha per frame, about 20 frames. Once the alpha drops
		// below zero it is parked at y -50, and fade state 0 enables the back icon.
		if (this.fademode == 1)
		{
			float num115 = 0f;
			Vector3 position16 = this.faderfront.transform.position;
			float num116 = num115;
			Vector3 vector32;
			position16.y = num116;
			vector32 = position16;
			this.faderfront.transform.position = vector32;
			if (this.frontalpha > 0f)
			{
				this.frontalpha -= 0.05f;
				this.faderfront.SetColor(new Color(1f, 1f, 1f, this.frontalpha));
				if (this.frontalpha < 0f)
				{
					float num117 = -50f;
					Vector3 position17 = this.faderfront.transform.position;
					float num118 = num117;
					Vector3 vector33;
					position17.y = num118;
					vector33 = position17;
					this.faderfront.transform.position = vector33;
					this.fademode = 0;
				}
			}
		}
		// During the exit fade the back icon eases back from its pressed 0.9 scale. The cover
		// gains 0.05 alpha per frame, and the music that is playing falls in step. With musicvol
		// 0.75 and cover alpha 0.4, the volume is 0.45.
		if (this.fademode == -1)
		{
			float num119 = this.icon_back.transform.localScale.x - (this.icon_back.transform.localScale.x - 1f) / 10f;
			Vector3 localScale19b = this.icon_back.transform.localScale;
			float num120 = num119;
			Vector3 vector34;
			localScale19b.x = num120;
			vector34 = localScale19b;
			this.icon_back.transform.localScale = vector34;
			float num121 = this.icon_back.transform.localScale.y - (this.icon_back.transform.localScale.y - 1f) / 10f;
			Vector3 localScale20b = this.icon_back.transform.localScale;
			float num122 = num121;
			Vector3 vector35;
			localScale20b.y = num122;
			vector35 = localScale20b;
			this.icon_back.transform.localScale = vector35;
			float num123 = 0f;
			Vector3 position18 = this.faderfront.transform.position;
			float num124 = num123;
			Vector3 vector36;
			position18.y = num124;
			vector36 = position18;
			this.faderfront.transform.position = vector36;
			if (this.frontalpha < 1f)
			{
				if (this.gameover)
				{
					this.winmusic.audio.volume = this.musicvol - this.frontalpha * this.musicvol;
				}
				else
				{
					this.music.audio.volume = this.musicvol - this.frontalpha * this.musicvol;
				}
				this.frontalpha += 0.05f;
				this.faderfront.SetColor(new Color(1f, 1f, 1f, this.frontalpha));
				if (this.frontalpha >= 1f)
				{
					this.faderfront.SetColor(new Color(1f, 1f, 1f, 1f));
					this.fademode = -2;
				}
			}
		}
		// Holds three frames at full cover so the opaque frame is drawn. It then records a
		// finished play, saves the play count and loads the scene named after the game plus
		// "_mainmenu".
		if (this.fademode == -2)
		{
			this.wait++;
			if (this.wait > 2)
			{
				GameControl.finishedgame = true;
				GameControl.numberofplays++;
				PlayerPrefs.SetInt("numberofplays", GameControl.numberofplays);
				Application.LoadLevel(GameControl.gamename + "_mainmenu");
			}
		}
		// After the win, the exit fade starts once the bubble furthest behind has left the screen:
		// above y 13 for rising g01 bubbles, below y -40 for the others. Popping 20 bubbles starts
		// it too.
		if (this.gameover)
		{
			if (GameControl.gamename == "g01" && this.bubbles[this.choosenbubble].transform.position.y > 13f && this.fademode == 0)
			{
				this.fademode = -1;
			}
			if (GameControl.gamename == "f01" && this.bubbles[this.choosenbubble].transform.position.y < -40f && this.fademode == 0)
			{
				this.fademode = -1;
			}
			if (GameControl.gamename == "e01" && this.bubbles[this.choosenbubble].transform.position.y < -40f && this.fademode == 0)
			{
				this.fademode = -1;
			}
			if (GameControl.gamename == "d01" && this.bubbles[this.choosenbubble].transform.position.y < -40f && this.fademode == 0)
			{
				this.fademode = -1;
			}
			if ((GameControl.gamename == "c01" || GameControl.gamename == "b01") && this.bubbles[this.choosenbubble].transform.position.y < -40f && this.fademode == 0)
			{
				this.fademode = -1;
			}
			if (this.bubblecatched >= 20 && this.fademode == 0)
			{
				this.fademode = -1;
			}
		}
		// Runs the game-specific background motion every frame, including during fades.
		this.specials();
	}

	/// <summary>
	/// Moves the piece's shadow 0.2 × scale right and down from the piece and 0.01 deeper in z. At
	/// scale 1 the offset is 0.2 on both axes, and it shrinks with the piece in the tray.
	/// </summary>
	private void placedummy(int index)
	{
		float num92 = this.pieces[index].transform.position.x + this.scal[index] * 0.2f;
		Vector3 position13 = this.dummys[index].transform.position;
		position13.x = num92;
		this.dummys[index].transform.position = position13;
		float num94 = this.pieces[index].transform.position.y - this.scal[index] * 0.2f;
		Vector3 position14 = this.dummys[index].transform.position;
		position14.y = num94;
		this.dummys[index].transform.position = position14;
		float num96 = this.pieces[index].transform.position.z + 0.01f;
		Vector3 position15 = this.dummys[index].transform.position;
		position15.z = num96;
		this.dummys[index].transform.position = position15;
	}
	
	/// <summary>
	/// Moves the background for the current game number. Game 4 drifts fluffy clouds and game 2
	/// drifts clouds. Game 1 fades stripes, sways the ground and, after the win, floats the pieces
	/// group toward its rest point. The method returns early for every game number other than 1.
	/// </summary>
	public virtual void specials()
	{
		if (GameControl.game == 4)
		{
			for (int num = 0; num < this.fluffyclouds.Length; num++)
			{
				// Each cloud drifts left at (index + 1) × 0.025 units per second and wraps from x
				// -25 back to 25. Cloud 2 moves 0.075 units per second and crosses the 50-unit
				// loop in about 11 minutes.
				float num2 = this.fluffyclouds[num].transform.position.x - Time.deltaTime * ((float)num + 1f) * 0.025f;
				Vector3 position = this.fluffyclouds[num].transform.position;
				float num3 = num2;
				Vector3 vector;
				position.x = num3;
				vector = position;
				this.fluffyclouds[num].transform.position = vector;
				if (this.fluffyclouds[num].transform.position.x < -25f)
				{
					float num4 = 25f;
					Vector3 position2 = this.fluffyclouds[num].transform.position;
					float num5 = num4;
					Vector3 vector2;
					position2.x = num5;
					vector2 = position2;
					this.fluffyclouds[num].transform.position = vector2;
				}
			}
		}
		if (GameControl.game == 2)
		{
			for (int num6 = 0; num6 < this.clouds.Length; num6++)
			{
				// Same drift and wrap as above at twice the speed: cloud 2 moves 0.15 units per
				// second.
				float num7 = this.clouds[num6].transform.position.x - Time.deltaTime * ((float)num6 + 1f) * 0.05f;
				Vector3 position3 = this.clouds[num6].transform.position;
				float num8 = num7;
				Vector3 vector3;
				position3.x = num8;
				vector3 = position3;
				this.clouds[num6].transform.position = vector3;
				if (this.clouds[num6].transform.position.x < -25f)
				{
					float num9 = 25f;
					Vector3 position4 = this.clouds[num6].transform.position;
					float num10 = num9;
					Vector3 vector4;
					position4.x = num10;
					vector4 = position4;
					this.clouds[num6].transform.position = vector4;
				}
			}
		}
		if (GameControl.game != 1)
		{
			return;
		}
		// Every 1500 ms one random stripe from 0 to 7 starts fading in, but only if it is idle, so
		// a busy stripe just loses that turn.
		if (this.currenttime > this.stripetime + 1500f)
		{
			this.stripetime = this.currenttime;
			this.ran = UnityEngine.Random.Range(0, 8);
			if (this.stripmode[this.ran] == 0)
			{
				this.stripmode[this.ran] = 1;
			}
		}
		if (this.turbo == 0)
		{
			for (int num11 = 0; num11 < this.stripes.Length; num11++)
			{
				// Stripes fade in at 0.1 alpha per second until they pass 0.25, which takes about
				// 2.5 seconds, then fade out at the same rate back to 0 and become idle.
				if (this.stripmode[num11] == 1)
				{
					this.stripes[num11].Hide(false);
					this.stripa[num11] = this.stripa[num11] + 0.1f * Time.deltaTime;
					this.stripes[num11].SetColor(new Color(1f, 1f, 1f, this.stripa[num11]));
					if (this.stripa[num11] > 0.25f)
					{
						this.stripmode[num11] = 2;
					}
				}
				if (this.stripmode[num11] == 2)
				{
					this.stripes[num11].Hide(false);
					this.stripa[num11] = this.stripa[num11] - 0.1f * Time.deltaTime;
					this.stripes[num11].SetColor(new Color(1f, 1f, 1f, this.stripa[num11]));
					if (this.stripa[num11] <= 0f)
					{
						this.stripmode[num11] = 0;
					}
				}
			}
		}
		// The ground swings between x -2 and 2. Its phase grows by 0.5 per second, so one full
		// swing takes about 12.6 seconds.
		this.gxsin += Time.deltaTime * 0.5f;
		float num17 = Mathf.Sin(this.gxsin) * 2f;
		Vector3 position5 = this.ground.transform.position;
		float num18 = num17;
		Vector3 vector5;
		position5.x = num18;
		vector5 = position5;
		this.ground.transform.position = vector5;
		// Everything below runs only after the win.
		if (!this.alive)
		{
			return;
		}
		Debug.Log("MOVE IT!");
		if (this.floatmulti < 0.5f)
		{
			this.floatmulti += Time.deltaTime;
		}
		// Sine and cosine run at different speeds, 0.75 and 0.5, so the sway traces a shifting
		// loop instead of a circle; floatcos starts at 1 to offset the two.
		this.floatsin += Time.deltaTime * 0.75f;
		this.floatcos += Time.deltaTime * 0.5f;
		this.flx = this.floatmulti * Mathf.Sin(this.floatsin);
		this.fly = this.floatmulti * Mathf.Cos(this.floatcos);
		// Truncating to int makes this shrink slightly faster than 5% per frame: 10000 becomes
		// 9500, then 9025, and drops to 20 or below after roughly 120 frames.
		if (this.floatslow > 20)
		{
			this.floatslow = (int)(this.floatslow * 0.95f);
		}
		// Each frame closes 1/floatslow of the gap to finalx - flx. The group starts almost still
		// and ends easing 5% per frame toward its rest point plus the sway.
		float num29 = this.allpieces.transform.position.x - (this.allpieces.transform.position.x - this.finalx + this.flx) / this.floatslow;
		Vector3 position6 = this.allpieces.transform.position;
		float num30 = num29;
		Vector3 vector6;
		position6.x = num30;
		vector6 = position6;
		this.allpieces.transform.position = vector6;
		float num31 = this.allpieces.transform.position.y - (this.allpieces.transform.position.y - this.finaly + this.fly) / this.floatslow;
		Vector3 position7 = this.allpieces.transform.position;
		float num32 = num31;
		Vector3 vector7;
		position7.y = num32;
		vector7 = position7;
		this.allpieces.transform.position = vector7;
	}
	
	/// <summary>
	/// Splits fps into hundreds, tens and units in digi, resetting digi first. For 123 it yields 1,
	/// 2, 3, and for 57 it yields 0, 5, 7. Integer division already drops the fraction, so the
	/// rounding changes nothing.
	/// </summary>
	public virtual void showfps()
	{
		this.digi = new int[3];
		this.scorecalc = (int)Mathf.Floor((float)this.fps);
		if (this.scorecalc >= 100)
		{
			this.m = (int)Mathf.Round((float)(this.scorecalc / 100));
			this.digi[0] = this.m;
			this.scorecalc -= this.m * 100;
		}
		if (this.scorecalc >= 10)
		{
			this.m = (int)Mathf.Round((float)(this.scorecalc / 10));
			this.digi[1] = this.m;
			this.scorecalc -= this.m * 10;
		}
		if (this.scorecalc < 10)
		{
			this.m = this.scorecalc;
			this.digi[2] = this.m;
		}
	}
	
	/// <summary>
	/// Puts all six burst stars on the given point, transparent and shown, and resets the burst to
	/// its growing state. A new correct drop restarts any burst still running.
	/// </summary>
	public virtual void placestars(float xx, float yy)
	{
		for (int i = 0; i < 6; i++)
		{
			Vector3 position = this.stars[i].transform.position;
			position.x = xx;
			this.stars[i].transform.position = position;
			Vector3 position2 = this.stars[i].transform.position;
			position2.y = yy;
			this.stars[i].transform.position = position2;
			this.stars[i].SetColor(new Color(1f, 1f, 1f, 0f));
			this.stars[i].Hide(false);
			this.starmode = 1;
			this.starrotation = 0f;
			this.starrotationspeed = 100f;
			this.starscal = 0.25f;
			this.staralpha = 0f;
			this.starspeed = 6f;
			this.starani = true;
		}
	}
	
	/// <summary>
	/// Runs the correct-drop burst. In the growing phase the stars fade in and scale toward 2. In
	/// the fading phase they shrink and fade; once their alpha reaches zero they are hidden and
	/// starani is cleared. Spin slows by 4% per frame throughout.
	/// </summary>
	public virtual void animatestars()
	{
		this.starrotation -= Time.deltaTime * this.starrotationspeed;
		this.starrotationspeed *= 0.96f;
		if (this.starmode == 1)
		{
			if (this.staralpha < 1f)
			{
				this.staralpha += 0.05f;
			}
			// Closes a fifth of the gap to 2 each frame: from 0.25 it goes to 0.6, then 0.88. It
			// passes 1.95 after about 16 frames, which switches to the fading phase.
			this.starscal -= (this.starscal - 2f) / 5f;
			if (this.starscal > 1.95f)
			{
				this.starmode = 2;
			}
			this.starspeed *= 0.98f;
		}
		// Stars 1 to 5 are drawn at half the burst scale; star 0 is set to the full scale right
		// after, so it stands out in the centre.
		for (int i = 0; i < 6; i++)
		{
			this.stars[i].transform.eulerAngles = new Vector3(0f, 0f, this.starrotation);
			this.stars[i].SetColor(new Color(1f, 1f, 1f, this.staralpha));
			this.stars[i].transform.localScale = new Vector3(this.starscal * 0.5f, this.starscal * 0.5f, 1f);
		}
		this.stars[0].transform.localScale = new Vector3(this.starscal, this.starscal, 1f);
		// Stars 1 to 4 fly out diagonally at starspeed units per second, to the upper left, upper
		// right, lower left and lower right. Stars 0 and 5 stay on the drop point.
		float x = this.stars[1].transform.position.x - this.starspeed * Time.deltaTime;
		Vector3 position = this.stars[1].transform.position;
		float num = x;
		Vector3 vector;
		position.x = num;
		vector = position;
		this.stars[1].transform.position = vector;
		float y = this.stars[1].transform.position.y + this.starspeed * Time.deltaTime;
		Vector3 position2 = this.stars[1].transform.position;
		float num2 = y;
		Vector3 vector2;
		position2.y = num2;
		vector2 = position2;
		this.stars[1].transform.position = vector2;
		float x2 = this.stars[2].transform.position.x + this.starspeed * Time.deltaTime;
		Vector3 position3 = this.stars[2].transform.position;
		float num3 = x2;
		Vector3 vector3;
		position3.x = num3;
		vector3 = position3;
		this.stars[2].transform.position = vector3;
		float y2 = this.stars[2].transform.position.y + this.starspeed * Time.deltaTime;
		Vector3 position4 = this.stars[2].transform.position;
		float num4 = y2;
		Vector3 vector4;
		position4.y = num4;
		vector4 = position4;
		this.stars[2].transform.position = vector4;
		float x3 = this.stars[3].transform.position.x - this.starspeed * Time.deltaTime;
		Vector3 position5 = this.stars[3].transform.position;
		float num5 = x3;
		Vector3 vector5;
		position5.x = num5;
		vector5 = position5;
		this.stars[3].transform.position = vector5;
		float y3 = this.stars[3].transform.position.y - this.starspeed * Time.deltaTime;
		Vector3 position6 = this.stars[3].transform.position;
		float num6 = y3;
		Vector3 vector6;
		position6.y = num6;
		vector6 = position6;
		this.stars[3].transform.position = vector6;
		float x4 = this.stars[4].transform.position.x + this.starspeed * Time.deltaTime;
		Vector3 position7 = this.stars[4].transform.position;
		float num7 = x4;
		Vector3 vector7;
		position7.x = num7;
		vector7 = position7;
		this.stars[4].transform.position = vector7;
		float y4 = this.stars[4].transform.position.y - this.starspeed * Time.deltaTime;
		Vector3 position8 = this.stars[4].transform.position;
		float num8 = y4;
		Vector3 vector8;
		position8.y = num8;
		vector8 = position8;
		this.stars[4].transform.position = vector8;
		// In the fading phase the scale drops 4% and the speed 10% per frame, and the alpha falls
		// by 0.025 per frame.
		if (this.starmode == 2)
		{
			if (this.starscal > 0f)
			{
				this.starscal *= 0.96f;
			}
			if (this.staralpha > 0f)
			{
				this.staralpha -= 0.025f;
				if (this.staralpha <= 0f)
				{
					for (int j = 0; j < 6; j++)
					{
						this.stars[j].Hide(true);
					}
					this.starani = false;
				}
			}
			this.starspeed *= 0.9f;
		}
	}
	
	/// <summary>
	/// Runs the win star show. End stars 0 to 7 start five frames apart, fade in while growing
	/// toward scale 1, then fade and shrink and are hidden. Main star 8 flashes at (-4, 1) while
	/// growing steadily until it has faded. All stars spin slowly.
	/// </summary>
	public virtual void animateendstars()
	{
		// The end star group is held at y 0 each frame, or -2.5 for c01 and b01; Start set its x
		// per game and puzzle.
		float num = 0f;
		Vector3 position = this.endstar.transform.position;
		float num2 = num;
		Vector3 vector;
		position.y = num2;
		vector = position;
		this.endstar.transform.position = vector;
		if (GameControl.gamename == "c01" || GameControl.gamename == "b01")
		{
			float num3 = -2.5f;
			Vector3 position2 = this.endstar.transform.position;
			float num4 = num3;
			Vector3 vector2;
			position2.y = num4;
			vector2 = position2;
			this.endstar.transform.position = vector2;
		}
		// Every fifth frame one more star joins, so star k starts at frame 5k and the eighth
		// starts at frame 35.
		this.rhytm++;
		if (this.rhytm > 4)
		{
			if (this.endmany < 8)
			{
				this.endmany++;
			}
			this.rhytm = 0;
		}
		// endmany never exceeds 8, so this loop covers stars 0 to 7 only; star 8 is handled below.
		for (int i = 0; i < this.endmany; i++)
		{
			// Alpha climbs 0.05 per frame. It is drawn only while at most 1, but keeps counting to
			// 1.25, so each star holds at full opacity for about five frames before fading.
			if (this.esmode[i] == 0 && this.endstaralpha[i] < 2f)
			{
				this.endstaralpha[i] = this.endstaralpha[i] + 0.05f;
				if (this.endstaralpha[i] <= 1f)
				{
					this.endstars[i].SetColor(new Color(1f, 1f, 1f, this.endstaralpha[i]));
				}
				if (this.endstaralpha[i] >= 1.25f)
				{
					this.esmode[i] = 1;
				}
				// Closes a twentieth of the gap from 0.5 toward scale 1 each frame.
				this.endstarscal[i] = this.endstarscal[i] - (this.endstarscal[i] - 1f) / 20f;
			}
			// During the fade the alpha falls 0.025 per frame, and the shrink speeds up as
			// endstarzoom grows by 0.025 per frame. At alpha 0 the star is hidden and parked in
			// state 2.
			if (this.esmode[i] == 1 && this.endstaralpha[i] > 0f)
			{
				this.endstaralpha[i] = this.endstaralpha[i] - 0.025f;
				this.endstars[i].SetColor(new Color(1f, 1f, 1f, this.endstaralpha[i]));
				if (this.endstaralpha[i] <= 0f)
				{
					this.esmode[i] = 2;
					this.endstars[i].Hide(true);
				}
				this.endstarzoom[i] = this.endstarzoom[i] + 0.025f;
				this.endstarscal[i] = this.endstarscal[i] - this.endstarzoom[i] * Time.deltaTime;
			}
			this.endstars[i].transform.localScale = new Vector3(this.endstarscal[i], this.endstarscal[i], 1f);
			this.endstarrot[i] = this.endstarrot[i] - 10f * Time.deltaTime;
			this.endstars[i].transform.eulerAngles = new Vector3(0f, 0f, this.endstarrot[i]);
		}
		// The main star fades in at 0.1 per frame and switches to fading once the counter reaches
		// 1.5, after 15 frames.
		if (this.esmode[8] == 0)
		{
			float num5 = -4f;
			Vector3 position3 = this.endstars[8].transform.position;
			float num6 = num5;
			Vector3 vector3;
			position3.x = num6;
			vector3 = position3;
			this.endstars[8].transform.position = vector3;
			float num7 = 1f;
			Vector3 position4 = this.endstars[8].transform.position;
			float num8 = num7;
			Vector3 vector4;
			position4.y = num8;
			vector4 = position4;
			this.endstars[8].transform.position = vector4;
			if (this.mainstaralpha < 2f)
			{
				this.mainstaralpha += 0.1f;
				this.endstars[8].SetColor(new Color(1f, 1f, 1f, this.mainstaralpha));
				if (this.mainstaralpha >= 1.5f)
				{
					this.esmode[8] = 1;
				}
			}
		}
		// It then loses 0.02 per frame, so it stays visible for about 75 more frames. At zero it
		// is hidden and marked -1, which stops its growth.
		if (this.esmode[8] == 1 && this.mainstaralpha > 0f)
		{
			this.mainstaralpha -= 0.02f;
			this.endstars[8].SetColor(new Color(1f, 1f, 1f, this.mainstaralpha));
			if (this.mainstaralpha <= 0f)
			{
				this.endstars[8].Hide(true);
				this.esmode[8] = -1;
			}
		}
		// The main star's growth speeds up as its zoom gains 0.025 per frame, starting from the
		// 0.5 set in the constructor.
		if (this.esmode[8] > -1)
		{
			this.endstarzoom[8] = this.endstarzoom[8] + 0.025f;
			this.mainstarscal += this.endstarzoom[8] * Time.deltaTime;
			this.endstars[8].transform.localScale = new Vector3(this.mainstarscal, this.mainstarscal, 1f);
		}
	}
	
	/// <summary>
	/// Drives the hand demonstration step by step, keyed on handseq and the handtime deadlines.
	/// Steps 1 to 4 pick up piece 0, carry it to its target and hand it to checkrelease. Steps 5 to
	/// 11 reach for seven outro bubbles and then press the back icon. The tail of the method fades
	/// the hand in or out.
	/// </summary>
	public virtual void showhand()
	{
		// Step 1 parks the hand below the screen. When the 750 ms deadline passes, ghost freezes
		// Update's input and piece loop for the drag.
		if (this.handseq == 1f)
		{
			this.hand.transform.position = new Vector3(-3f, -12f, -25f);
			if (this.currenttime > this.handtime)
			{
				this.ghost = true;
				this.handseq = 2f;
			}
		}
		// Step 2 eases the hand 1/30 of the gap per frame toward a point 1 right of and 1 below
		// piece 0, so its fingertip lands on the piece.
		if (this.handseq == 2f)
		{
			float x = this.hand.transform.position.x - (this.hand.transform.position.x - this.pieces[0].transform.position.x - 1f) / 30f;
			Vector3 position = this.hand.transform.position;
			float num = x;
			Vector3 vector;
			position.x = num;
			vector = position;
			this.hand.transform.position = vector;
			float y = this.hand.transform.position.y - (this.hand.transform.position.y - this.pieces[0].transform.position.y + 1f) / 30f;
			Vector3 position2 = this.hand.transform.position;
			float num2 = y;
			Vector3 vector2;
			position2.y = num2;
			vector2 = position2;
			this.hand.transform.position = vector2;
			// Within 0.1 of that point, the hand plays its hold pose. Piece 0 is marked held with
			// status 11, a value checkpress won't pick and Update has no branch for. The piece is
			// lifted to depth -15.
			if (this.hand.transform.position.x - 1f > this.pieces[0].transform.position.x - 0.1f && this.hand.transform.position.x - 1f < this.pieces[0].transform.position.x + 0.1f && this.hand.transform.position.y + 1f > this.pieces[0].transform.position.y - 0.1f && this.hand.transform.position.y + 1f < this.pieces[0].transform.position.y + 0.1f)
			{
				Debug.Log("step3 - press");
				this.hand.PlayAnim("hold");
				this.handtime = this.currenttime + 250f;
				this.handseq = 3f;
				this.pickedpiece = 0;
				this.status[0] = 11;
				this.sinus[0] = 0f;
				this.ac.sfx(1);
				float num3 = -15f;
				Vector3 position3 = this.pieces[0].transform.position;
				float num4 = num3;
				Vector3 vector3;
				position3.z = num4;
				vector3 = position3;
				this.pieces[0].transform.position = vector3;
			}
		}
		// Step 3 applies the same scale handling Update gives a held piece, since Update's loop is
		// paused by ghost.
		if (this.handseq == 3f)
		{
			this.scal[0] = this.scal[0] - (this.scal[0] - 1f) / 10f;
			if (this.cx[0] > this.tx[0] - 2f && this.cx[0] < this.tx[0] + 2f && this.cy[0] > this.ty[0] - 2f && this.cy[0] < this.ty[0] + 2f)
			{
				this.sinus[0] = this.sinus[0] + Time.deltaTime * 10f;
				this.scal[0] = 1f + Mathf.Sin(this.sinus[0]) / 20f;
			}
			if (GameControl.gamename == "d01" || GameControl.gamename == "c01" || GameControl.gamename == "b01")
			{
				float num10 = this.scal[0] * this.scalefactor;
				Vector3 localScale = this.pieces[0].transform.localScale;
				float num11 = num10;
				Vector3 vector4;
				localScale.x = num11;
				vector4 = localScale;
				this.pieces[0].transform.localScale = vector4;
				float num12 = this.scal[0] * -this.scalefactor;
				Vector3 localScale2 = this.pieces[0].transform.localScale;
				float num13 = num12;
				Vector3 vector5;
				localScale2.y = num13;
				vector5 = localScale2;
				this.pieces[0].transform.localScale = vector5;
				if (this.status[0] != 5)
				{
					float num14 = this.pieces[0].transform.position.x + this.scal[0] * 0.2f;
					Vector3 position4 = this.dummys[0].transform.position;
					float num15 = num14;
					Vector3 vector6;
					position4.x = num15;
					vector6 = position4;
					this.dummys[0].transform.position = vector6;
					float num16 = this.pieces[0].transform.position.y - this.scal[0] * 0.2f;
					Vector3 position5 = this.dummys[0].transform.position;
					float num17 = num16;
					Vector3 vector7;
					position5.y = num17;
					vector7 = position5;
					this.dummys[0].transform.position = vector7;
					float num18 = this.pieces[0].transform.position.z + 0.01f;
					Vector3 position6 = this.dummys[0].transform.position;
					float num19 = num18;
					Vector3 vector8;
					position6.z = num19;
					vector8 = position6;
					this.dummys[0].transform.position = vector8;
					float num20 = this.scal[0] * this.scalefactor;
					Vector3 localScale3 = this.dummys[0].transform.localScale;
					float num21 = num20;
					Vector3 vector9;
					localScale3.x = num21;
					vector9 = localScale3;
					this.dummys[0].transform.localScale = vector9;
					float num22 = this.scal[0] * -this.scalefactor;
					Vector3 localScale4 = this.dummys[0].transform.localScale;
					float num23 = num22;
					Vector3 vector10;
					localScale4.y = num23;
					vector10 = localScale4;
					this.dummys[0].transform.localScale = vector10;
				}
				else
				{
					float num24 = -50f;
					Vector3 position7 = this.dummys[0].transform.position;
					float num25 = num24;
					Vector3 vector11;
					position7.y = num25;
					vector11 = position7;
					this.dummys[0].transform.position = vector11;
				}
			}
			else if (GameControl.gamename == "e01")
			{
				if (this.puzzle < 8)
				{
					float num26 = this.scal[0] * -this.scalefactor;
					Vector3 localScale5 = this.pieces[0].transform.localScale;
					float num27 = num26;
					Vector3 vector12;
					localScale5.x = num27;
					vector12 = localScale5;
					this.pieces[0].transform.localScale = vector12;
					float num28 = this.scal[0] * this.scalefactor;
					Vector3 localScale6 = this.pieces[0].transform.localScale;
					float num29 = num28;
					Vector3 vector13;
					localScale6.z = num29;
					vector13 = localScale6;
					this.pieces[0].transform.localScale = vector13;
				}
				else
				{
					float num30 = this.scal[0] * this.scalefactor;
					Vector3 localScale7 = this.pieces[0].transform.localScale;
					float num31 = num30;
					Vector3 vector14;
					localScale7.x = num31;
					vector14 = localScale7;
					this.pieces[0].transform.localScale = vector14;
					float num32 = this.scal[0] * -this.scalefactor;
					Vector3 localScale8 = this.pieces[0].transform.localScale;
					float num33 = num32;
					Vector3 vector15;
					localScale8.y = num33;
					vector15 = localScale8;
					this.pieces[0].transform.localScale = vector15;
				}
				if (this.status[0] != 5)
				{
					float num34 = this.pieces[0].transform.position.x + this.scal[0] * 0.2f;
					Vector3 position8 = this.dummys[0].transform.position;
					float num35 = num34;
					Vector3 vector16;
					position8.x = num35;
					vector16 = position8;
					this.dummys[0].transform.position = vector16;
					float num36 = this.pieces[0].transform.position.y - this.scal[0] * 0.2f;
					Vector3 position9 = this.dummys[0].transform.position;
					float num37 = num36;
					Vector3 vector17;
					position9.y = num37;
					vector17 = position9;
					this.dummys[0].transform.position = vector17;
					float num38 = this.pieces[0].transform.position.z + 0.01f;
					Vector3 position10 = this.dummys[0].transform.position;
					float num39 = num38;
					Vector3 vector18;
					position10.z = num39;
					vector18 = position10;
					this.dummys[0].transform.position = vector18;
					if (this.puzzle < 8)
					{
						float num40 = this.scal[0] * -this.scalefactor;
						Vector3 localScale9 = this.dummys[0].transform.localScale;
						float num41 = num40;
						Vector3 vector19;
						localScale9.x = num41;
						vector19 = localScale9;
						this.dummys[0].transform.localScale = vector19;
						float num42 = this.scal[0] * this.scalefactor;
						Vector3 localScale10 = this.dummys[0].transform.localScale;
						float num43 = num42;
						Vector3 vector20;
						localScale10.z = num43;
						vector20 = localScale10;
						this.dummys[0].transform.localScale = vector20;
					}
					else
					{
						float num44 = this.scal[0] * this.scalefactor;
						Vector3 localScale11 = this.dummys[0].transform.localScale;
						float num45 = num44;
						Vector3 vector21;
						localScale11.x = num45;
						vector21 = localScale11;
						this.dummys[0].transform.localScale = vector21;
						float num46 = this.scal[0] * -this.scalefactor;
						Vector3 localScale12 = this.dummys[0].transform.localScale;
						float num47 = num46;
						Vector3 vector22;
						localScale12.y = num47;
						vector22 = localScale12;
						this.dummys[0].transform.localScale = vector22;
					}
				}
				else
				{
					float num48 = -50f;
					Vector3 position11 = this.dummys[0].transform.position;
					float num49 = num48;
					Vector3 vector23;
					position11.y = num49;
					vector23 = position11;
					this.dummys[0].transform.position = vector23;
				}
			}
			else
			{
				// For other game names the scale eases a second time, here by 1/20; the z scale is
				// set to 1.
				this.scal[0] = this.scal[0] - (this.scal[0] - 1f) / 20f;
				this.pieces[0].transform.localScale = new Vector3(this.scal[0], this.scal[0], 1f);
			}
			// After the 250 ms hold, the hand eases 1/20 of the gap per frame toward piece 0's
			// target, and the piece's x and y are set to the hand's each frame.
			if (this.currenttime > this.handtime)
			{
				float x = this.hand.transform.position.x - (this.hand.transform.position.x - this.tx[0]) / 20f;
				Vector3 position12 = this.hand.transform.position;
				float num52 = x;
				Vector3 vector24;
				position12.x = num52;
				vector24 = position12;
				this.hand.transform.position = vector24;
				float y = this.hand.transform.position.y - (this.hand.transform.position.y - this.ty[0]) / 20f;
				Vector3 position13 = this.hand.transform.position;
				float num53 = y;
				Vector3 vector25;
				position13.y = num53;
				vector25 = position13;
				this.hand.transform.position = vector25;
				float x2 = this.hand.transform.position.x;
				Vector3 position14 = this.pieces[0].transform.position;
				float num54 = x2;
				Vector3 vector26;
				position14.x = num54;
				vector26 = position14;
				this.pieces[0].transform.position = vector26;
				float y2 = this.hand.transform.position.y;
				Vector3 position15 = this.pieces[0].transform.position;
				float num55 = y2;
				Vector3 vector27;
				position15.y = num55;
				vector27 = position15;
				this.pieces[0].transform.position = vector27;
				// Within 0.1 of the target, cx and cy are set exactly on it. Input is restored and
				// status 3 is set. checkrelease then counts the drop as correct and starts the
				// snap; for a one-piece puzzle this drop completes it.
				if (this.hand.transform.position.x > this.tx[0] - 0.1f && this.hand.transform.position.x < this.tx[0] + 0.1f && this.hand.transform.position.y > this.ty[0] - 0.1f && this.hand.transform.position.y < this.ty[0] + 0.1f)
				{
					this.cx[0] = this.tx[0];
					this.cy[0] = this.ty[0];
					this.ghost = false;
					this.blocktouch = false;
					this.status[0] = 3;
					this.checkrelease();
					this.handtime = this.currenttime + 250f;
					this.handseq = 4f;
				}
			}
		}
		// Step 4 drifts the hand back toward (-3, -12) at 1/50 of the gap per frame and starts its
		// fade-out after 250 ms.
		if (this.handseq == 4f)
		{
			float x3 = this.hand.transform.position.x - (this.hand.transform.position.x + 3f) / 50f;
			Vector3 position16 = this.hand.transform.position;
			float num56 = x3;
			Vector3 vector28;
			position16.x = num56;
			vector28 = position16;
			this.hand.transform.position = vector28;
			float y3 = this.hand.transform.position.y - (this.hand.transform.position.y + 12f) / 50f;
			Vector3 position17 = this.hand.transform.position;
			float num57 = y3;
			Vector3 vector29;
			position17.y = num57;
			vector29 = position17;
			this.hand.transform.position = vector29;
			if (this.currenttime > this.handtime)
			{
				this.handin = false;
			}
		}
		// Step 5 parks the hand off screen where the bubbles come from: below for g01, above for
		// the other listed games. It waits out the 2-second delay set by checkrelease.
		if (this.handseq == 5f)
		{
			if (GameControl.gamename == "g01")
			{
				this.hand.transform.position = new Vector3(-3f, -12f, -45f);
			}
			if (GameControl.gamename == "f01")
			{
				this.hand.transform.position = new Vector3(-3f, 12f, -45f);
			}
			if (GameControl.gamename == "e01")
			{
				this.hand.transform.position = new Vector3(-3f, 12f, -45f);
			}
			if (GameControl.gamename == "d01")
			{
				this.hand.transform.position = new Vector3(-3f, 12f, -45f);
			}
			if (GameControl.gamename == "c01" || GameControl.gamename == "b01")
			{
				this.hand.transform.position = new Vector3(-3f, 12f, -45f);
			}
			if (this.currenttime > this.handtime)
			{
				this.handseq = 6f;
			}
		}
		// Step 6 eases the hand 1/15 of the gap per frame toward the current bubble. Within 2.5
		// units it plays the press pose and waits 350 ms in step 7.
		if (this.handseq == 6f)
		{
			float x4 = this.hand.transform.position.x - (this.hand.transform.position.x - this.bubbles[this.searchfor].transform.position.x) / 15f;
			Vector3 position18 = this.hand.transform.position;
			float num58 = x4;
			Vector3 vector30;
			position18.x = num58;
			vector30 = position18;
			this.hand.transform.position = vector30;
			float y4 = this.hand.transform.position.y - (this.hand.transform.position.y - this.bubbles[this.searchfor].transform.position.y) / 15f;
			Vector3 position19 = this.hand.transform.position;
			float num59 = y4;
			Vector3 vector31;
			position19.y = num59;
			vector31 = position19;
			this.hand.transform.position = vector31;
			if (this.hand.transform.position.x > this.bubbles[this.searchfor].transform.position.x - 2.5f && this.hand.transform.position.x < this.bubbles[this.searchfor].transform.position.x + 2.5f && this.hand.transform.position.y > this.bubbles[this.searchfor].transform.position.y - 2.5f && this.hand.transform.position.y < this.bubbles[this.searchfor].transform.position.y + 2.5f)
			{
				this.hand.PlayAnim("press");
				this.handtime = this.currenttime + 350f;
				this.handseq = 7f;
			}
		}
		// Step 7 tracks the moving bubble more tightly at 1/10 per frame. It only moves and
		// animates the hand; bubblecatched doesn't change.
		if (this.handseq == 7f)
		{
			float x5 = this.hand.transform.position.x - (this.hand.transform.position.x - this.bubbles[this.searchfor].transform.position.x) / 10f;
			Vector3 position20 = this.hand.transform.position;
			float num60 = x5;
			Vector3 vector32;
			position20.x = num60;
			vector32 = position20;
			this.hand.transform.position = vector32;
			float y5 = this.hand.transform.position.y - (this.hand.transform.position.y - this.bubbles[this.searchfor].transform.position.y) / 10f;
			Vector3 position21 = this.hand.transform.position;
			float num61 = y5;
			Vector3 vector33;
			position21.y = num61;
			vector33 = position21;
			this.hand.transform.position = vector33;
			if (this.currenttime > this.handtime)
			{
				// After bubbles 0 to 6, the hand leaves for two seconds instead of reaching for
				// another.
				if (this.searchfor < 6)
				{
					this.searchfor++;
					this.handseq = 6f;
					Debug.Log("searchfor: " + this.searchfor);
				}
				else
				{
					this.handtime = this.currenttime + 2000f;
					this.handseq = 9f;
				}
			}
		}
		// Step 9 drifts the hand toward (15, 12). When time is up it jumps to (21, 3.5) at the
		// right edge, and handin stays true so it stays visible.
		if (this.handseq == 9f)
		{
			float x6 = this.hand.transform.position.x - (this.hand.transform.position.x - 15f) / 12f;
			Vector3 position22 = this.hand.transform.position;
			float num62 = x6;
			Vector3 vector34;
			position22.x = num62;
			vector34 = position22;
			this.hand.transform.position = vector34;
			float y6 = this.hand.transform.position.y - (this.hand.transform.position.y - 12f) / 12f;
			Vector3 position23 = this.hand.transform.position;
			float num63 = y6;
			Vector3 vector35;
			position23.y = num63;
			vector35 = position23;
			this.hand.transform.position = vector35;
			if (this.currenttime > this.handtime)
			{
				Debug.Log("handseq9");
				this.handin = true;
				this.hand.transform.position = new Vector3(21f, 3.5f, -41f);
				this.handseq = 10f;
			}
		}
		// Step 10 eases the hand 1/30 of the gap per frame toward a point 1 right of and 1 below
		// the back icon. Within 0.1 it presses and starts a 1400 ms step 11.
		if (this.handseq == 10f)
		{
			Debug.Log("handseq10");
			float x7 = this.hand.transform.position.x - (this.hand.transform.position.x - this.icon_back.transform.position.x - 1f) / 30f;
			Vector3 position24 = this.hand.transform.position;
			float num64 = x7;
			Vector3 vector36;
			position24.x = num64;
			vector36 = position24;
			this.hand.transform.position = vector36;
			float y7 = this.hand.transform.position.y - (this.hand.transform.position.y - this.icon_back.transform.position.y + 1f) / 30f;
			Vector3 position25 = this.hand.transform.position;
			float num65 = y7;
			Vector3 vector37;
			position25.y = num65;
			vector37 = position25;
			this.hand.transform.position = vector37;
			if (this.hand.transform.position.x - 1f > this.icon_back.transform.position.x - 0.1f && this.hand.transform.position.x - 1f < this.icon_back.transform.position.x + 0.1f && this.hand.transform.position.y + 1f > this.icon_back.transform.position.y - 0.1f && this.hand.transform.position.y + 1f < this.icon_back.transform.position.y + 0.1f)
			{
				this.hand.PlayAnim("press");
				this.handtime = this.currenttime + 1400f;
				this.handseq = 11f;
			}
		}
		// Step 11 keeps easing the icon's scale back to 1 each frame. It only demonstrates the
		// press; the fade state is left unchanged.
		if (this.handseq == 11f)
		{
			float num66 = this.icon_back.transform.localScale.x - (this.icon_back.transform.localScale.x - 1f) / 10f;
			Vector3 localScale13 = this.icon_back.transform.localScale;
			float num67 = num66;
			Vector3 vector38;
			localScale13.x = num67;
			vector38 = localScale13;
			this.icon_back.transform.localScale = vector38;
			float num68 = this.icon_back.transform.localScale.y - (this.icon_back.transform.localScale.y - 1f) / 10f;
			Vector3 localScale14 = this.icon_back.transform.localScale;
			float num69 = num68;
			Vector3 vector39;
			localScale14.y = num69;
			vector39 = localScale14;
			this.icon_back.transform.localScale = vector39;
			// Squeezes the icon to 0.9 only in a 20 ms slice between 80 and 100 ms after the
			// press. At common frame rates that covers at most a frame or two, and the easing
			// above then restores the scale.
			if (this.currenttime < this.handtime - 1300f && this.currenttime > this.handtime - 1320f)
			{
				float num70 = 0.9f;
				Vector3 localScale15 = this.icon_back.transform.localScale;
				float num71 = num70;
				Vector3 vector40;
				localScale15.x = num71;
				vector40 = localScale15;
				this.icon_back.transform.localScale = vector40;
				float num72 = 0.9f;
				Vector3 localScale16 = this.icon_back.transform.localScale;
				float num73 = num72;
				Vector3 vector41;
				localScale16.y = num73;
				vector41 = localScale16;
				this.icon_back.transform.localScale = vector41;
			}
			// Once the 1400 ms pass, the hand fades out while drifting toward (20, 3.5).
			if (this.currenttime > this.handtime)
			{
				this.handin = false;
				float x8 = this.hand.transform.position.x - (this.hand.transform.position.x - 20f) / 30f;
				Vector3 position26 = this.hand.transform.position;
				float num74 = x8;
				Vector3 vector42;
				position26.x = num74;
				vector42 = position26;
				this.hand.transform.position = vector42;
				float y8 = this.hand.transform.position.y - (this.hand.transform.position.y - 3.5f) / 30f;
				Vector3 position27 = this.hand.transform.position;
				float num75 = y8;
				Vector3 vector43;
				position27.y = num75;
				vector43 = position27;
				this.hand.transform.position = vector43;
			}
		}
		// Fades the hand by 0.025 alpha per frame. Reaching zero while fading out ends the
		// demonstration by resetting handseq to 0 and hiding the sprite.
		if (this.handin)
		{
			if (this.handalpha < 1f)
			{
				this.handalpha += 0.025f;
			}
			this.hand.Hide(false);
			this.hand.SetColor(new Color(1f, 1f, 1f, this.handalpha));
		}
		else
		{
			if (this.handalpha > 0f)
			{
				this.handalpha -= 0.025f;
			}
			this.hand.SetColor(new Color(1f, 1f, 1f, this.handalpha));
			if (this.handalpha <= 0f)
			{
				this.handseq = 0f;
				this.hand.Hide(true);
			}
		}
	}
	
	public virtual void Main()
	{
	}
}

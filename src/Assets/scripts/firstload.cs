/*
 * Runs the intro fade and then loads the game's main menu scene. For b01 it fades a black overlay
 * in over two seconds; for other games it fades lanrodex out over two seconds and grad over one.
 * When the fade ends it counts the launch in PlayerPrefs before loading the menu. Awake publishes
 * gamename to GameControl before any Update.
 */
using System;
using UnityEngine;

[Serializable]
public class firstload : MonoBehaviour
{
	private GameControl gc;

	public string gamename;

	public PackedSprite lanrodex;

	public PackedSprite grad;

	public PackedSprite blackfader;

	private float currenttime;

	private float starttime;

	private bool once;

	private float alpha;

	private float beta;

	public firstload()
	{
		gamename = string.Empty;
		once = true;
		alpha = 1f;
		beta = 1f;
	}

	public virtual void Awake()
	{
		GameControl.gamename = gamename;
	}

	public virtual void Update()
	{
		bool flag = true;
		// This check runs before alpha is recomputed, so the menu loads on the frame after the
		// fade reaches zero. The first frame passes because alpha starts at 1.
		if (alpha <= 0f)
		{
			GameControl.newgame = 1;
			if (GameControl.testmode == flag)
			{
				GameControl.newgame = 2;
				GameControl.unlocked = 1;
				GameControl.language = 2;
				PlayerPrefs.SetInt("tutorial1", 0);
				PlayerPrefs.SetInt("tutorial2", 0);
				PlayerPrefs.SetInt("tutorial3", 0);
				PlayerPrefs.SetInt("tutorial5", 0);
				PlayerPrefs.SetInt("tutorial6", 0);
			}
			GameControl.bootups = PlayerPrefs.GetInt("bootups");
			GameControl.bootups++;
			PlayerPrefs.SetInt("bootups", GameControl.bootups);
			Application.LoadLevel(string.Concat(GameControl.gamename, "_mainmenu"));
		}
		if (once)
		{
			once = false;
			starttime = Time.time * 1000f;
		}
		currenttime = Time.time * 1000f;
		// Elapsed milliseconds drive both fades: at 500 ms alpha is 0.75 and beta is 0.5.
		alpha = (2000f - (currenttime - starttime)) / 2000f;
		beta = (1000f - (currenttime - starttime)) / 1000f;
		if (GameControl.gamename == "b01")
		{
			if (alpha >= 0f)
			{
				blackfader.Hide(false);
				blackfader.SetColor(new Color(1f, 1f, 1f, 1f - alpha));
			}
		}
		else
		{
			if (alpha >= 0f)
			{
				lanrodex.SetColor(new Color(1f, 1f, 1f, alpha));
			}
			if (beta > 0f)
			{
				grad.SetColor(new Color(1f, 1f, 1f, beta));
			}
			else
			{
				grad.Hide(true);
			}
		}
	}
}

/*
 * Plays a sound effect chosen by index from audios, but only while GameControl.soundon is 1.
 * Successive calls are spread over six sources, so a new sound need not share a source with the
 * one before it.
 */
using System;
using UnityEngine;

[Serializable]
public class AudioControl : MonoBehaviour
{
	private GameControl gc;

	public AudioClip[] audios;

	public GameObject source1;

	public GameObject source2;

	public GameObject source3;

	public GameObject source4;

	public GameObject source5;

	public GameObject source6;

	private int sourcenumber;

	private int i;

	public virtual void sfx(int sound)
	{
		if (GameControl.soundon == 1)
		{
			// Cycles from 1 to 6 and wraps, so the seventh call plays on source1 again.
			sourcenumber++;
			if (sourcenumber > 6)
			{
				sourcenumber = 1;
			}
			if (sourcenumber == 1)
			{
				source1.audio.PlayOneShot(audios[sound]);
			}
			if (sourcenumber == 2)
			{
				source2.audio.PlayOneShot(audios[sound]);
			}
			if (sourcenumber == 3)
			{
				source3.audio.PlayOneShot(audios[sound]);
			}
			if (sourcenumber == 4)
			{
				source4.audio.PlayOneShot(audios[sound]);
			}
			if (sourcenumber == 5)
			{
				source5.audio.PlayOneShot(audios[sound]);
			}
			if (sourcenumber == 6)
			{
				source6.audio.PlayOneShot(audios[sound]);
			}
		}
	}
}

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

	private int so;

	private int i;

	public virtual void sfx(int sound)
	{
		if (GameControl.soundon == 1)
		{
			so++;
			if (so > 5)
			{
				so = 1;
			}
			if (so == 1)
			{
				source1.audio.PlayOneShot(audios[sound]);
			}
			if (so == 2)
			{
				source2.audio.PlayOneShot(audios[sound]);
			}
			if (so == 3)
			{
				source3.audio.PlayOneShot(audios[sound]);
			}
			if (so == 4)
			{
				source4.audio.PlayOneShot(audios[sound]);
			}
			if (so == 5)
			{
				source5.audio.PlayOneShot(audios[sound]);
			}
			if (so == 6)
			{
				source6.audio.PlayOneShot(audios[sound]);
			}
		}
	}
}

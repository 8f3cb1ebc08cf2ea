/*
 * When running as a web player, loads the scene named empty unless the page address contains a
 * fixed site prefix.
 */
using System;
using UnityEngine;

[Serializable]
public class domaincheck : MonoBehaviour
{
	private string url;

	public domaincheck()
	{
		url = string.Empty;
	}

	public virtual void Start()
	{
		if (Application.isWebPlayer)
		{
			url = Application.absoluteURL;
			if (!url.Contains("http://www.puzzlestudio.example/"))
			{
				Application.LoadLevel("empty");
			}
		}
	}
}

/*
 * On Start, adds the eight values of calc into all one by one and logs the running total after
 * each step, ending near 961.01.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class calculate : MonoBehaviour
{
	private float[] calc;

	private int i;

	private float all;

	public calculate()
	{
		calc = new float[8] { 58.81f, 419.92f, 60.78f, 6f, 2.5f, 13f, 50f, 350f };
	}

	public virtual void Start()
	{
		i = 0;
		while (i < Extensions.get_length(calc))
		{
			all += calc[i];
			Debug.Log("all: " + all);
			i = i + 1;
		}
	}
}

// Stand-in for the Prime31 plugins' native side: what the device answers reaches the game on a later frame,
// as the plugins' managers get it from Android. A plain stand-in, not Prime31's code.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class DeviceEvents : MonoBehaviour
	{
		const string HolderName = "Prime31 device events";

		readonly List<KeyValuePair<float, Action>> pending = new List<KeyValuePair<float, Action>>();

		public static void Later(Action answer)
		{
			GameObject holder = GameObject.Find(HolderName);
			if (holder == null)
			{
				holder = new GameObject(HolderName);
				DontDestroyOnLoad(holder);
				holder.AddComponent<DeviceEvents>();
			}
			((DeviceEvents)holder.GetComponent(typeof(DeviceEvents))).pending.Add(new KeyValuePair<float, Action>(Time.time, answer));
		}

		public void Update()
		{
			List<KeyValuePair<float, Action>> due = pending.FindAll(answer => answer.Key < Time.time);
			pending.RemoveAll(answer => answer.Key < Time.time);
			foreach (KeyValuePair<float, Action> answer in due)
			{
				answer.Value();
			}
		}
	}
}

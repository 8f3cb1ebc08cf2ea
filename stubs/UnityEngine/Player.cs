// Stand-in for the Unity 4 engine (UnityEngine): the player loop, and the few members the host (the example) uses
// to play Unity's part: make a scene, run a frame, give input. A plain stand-in, not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		public const float FrameTime = 1f / 60f;

		// Makes the named scene's objects and wires their fields, as a scene file would; false for a scene it has not.
		public static Func<string, bool> sceneBuilder;

		public static bool quit { get; internal set; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static string levelToLoad;
		internal static int frame;
		internal static bool building;

		// A fresh engine: no objects, time 0, no input, the machine's platform, saved prefs read anew.
		public static void Reset()
		{
			objects.Clear();
			behaviours.Clear();
			routines.Clear();
			levelToLoad = null;
			frame = 0;
			building = false;
			quit = false;
			Time.time = 0f;
			Input.pointer = Input.lastPointer = new Vector3();
			Input.down = Input.wasDown = false;
			Input.key = KeyCode.None;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.isWebPlayer = false;
			Application.absoluteURL = string.Empty;
			Application.loadedLevelName = string.Empty;
			PlayerPrefs.Reload();
		}

		// The pointer (screen pixels) and whether it is pressed, for the next frame.
		public static void Pointer(Vector3 screen, bool pressed)
		{
			Input.pointer = screen;
			Input.down = pressed;
		}

		// A key that goes down in the next frame.
		public static void Key(KeyCode key)
		{
			Input.key = key;
		}

		public static void LoadLevel(string name)
		{
			int before = objects.Count;
			int firstMade = behaviours.Count;
			building = true;
			bool known = sceneBuilder != null && sceneBuilder(name);
			building = false;
			if (!known)
			{
				Output("[error] Level '" + name + "' couldn't be loaded");
				return;
			}
			List<MonoBehaviour> made = behaviours.GetRange(firstMade, behaviours.Count - firstMade);
			for (int index = 0; index < before; index++)
			{
				if (!objects[index].kept)
				{
					Destroy(objects[index]);
				}
			}
			Sweep();
			Application.loadedLevelName = name;
			Output("[scene] " + name);
			foreach (MonoBehaviour behaviour in made)
			{
				Invoke(behaviour, "Awake");
			}
		}

		// One frame of 1/60 s: Start, Update, coroutines, then the destroyed objects go and an asked level loads.
		public static void Frame()
		{
			Time.time = frame * FrameTime;
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (Live(behaviour) && !behaviour.started)
				{
					behaviour.started = true;
					IEnumerator routine = Invoke(behaviour, "Start") as IEnumerator;
					if (routine != null)
					{
						behaviour.StartCoroutine(routine);
					}
				}
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (Live(behaviour) && behaviour.started)
				{
					Invoke(behaviour, "Update");
				}
			}
			foreach (Coroutine running in routines.ToArray())
			{
				if (!running.owner.destroyed && frame >= running.resumeFrame && Time.time >= running.resumeTime)
				{
					Resume(running);
				}
			}
			Sweep();
			if (levelToLoad != null)
			{
				string name = levelToLoad;
				levelToLoad = null;
				LoadLevel(name);
			}
			Input.wasDown = Input.down;
			Input.lastPointer = Input.pointer;
			Input.key = KeyCode.None;
			frame++;
		}

		internal static void Output(string line)
		{
			Console.Out.WriteLine(line);
		}

		internal static void Destroy(Object target)
		{
			target.destroyed = true;
			GameObject owner = target as GameObject;
			if (owner != null)
			{
				foreach (Component part in owner.components)
				{
					part.destroyed = true;
				}
			}
		}

		internal static void Resume(Coroutine running)
		{
			bool more;
			try
			{
				more = running.routine.MoveNext();
			}
			catch (Exception error)
			{
				Output("[error] " + error);
				more = false;
			}
			if (!more)
			{
				routines.Remove(running);
				return;
			}
			if (!routines.Contains(running))
			{
				routines.Add(running);
			}
			WaitForSeconds wait = running.routine.Current as WaitForSeconds;
			running.resumeFrame = frame + 1;
			running.resumeTime = wait == null ? 0f : Time.time + wait.seconds;
		}

		static bool Live(MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.active;
		}

		internal static object Invoke(MonoBehaviour behaviour, string method)
		{
			try
			{
				return behaviour.Call(method);
			}
			catch (TargetInvocationException error)
			{
				Output("[error] " + error.InnerException);
				return null;
			}
		}

		static void Sweep()
		{
			foreach (GameObject owner in objects)
			{
				owner.components.RemoveAll(part => part.destroyed);
			}
			objects.RemoveAll(owner => owner.destroyed);
			behaviours.RemoveAll(behaviour => behaviour.destroyed);
			routines.RemoveAll(running => running.owner.destroyed);
		}
	}
}

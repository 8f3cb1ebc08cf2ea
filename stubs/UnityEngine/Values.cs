// Stand-in for the Unity 4 engine (UnityEngine): value types, enums and small static classes the scripts call.
// A plain stand-in written from the scripts' calls, not Unity's code.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Value types, enums and static helpers that scripts call, with math and randomness passed
	/// through to System.Math and System.Random.
	/// </summary>
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity
		{
			// This stub gives a Quaternion with no components, unlike Unity, whose identity has w
			// set to 1.
			get { return new Quaternion(); }
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public enum RuntimePlatform
	{
		IPhonePlayer,
		Android,
		LinuxPlayer
	}

	public enum SystemLanguage
	{
		English,
		French,
		German,
		Spanish,
		Unknown
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaLocalAreaNetwork
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;

		public static float Sin(float f)
		{
			return (float)Math.Sin(f);
		}

		public static float Cos(float f)
		{
			return (float)Math.Cos(f);
		}

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float Floor(float f)
		{
			return (float)Math.Floor(f);
		}

		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}
	}

	public static class Random
	{
		internal static System.Random source = new System.Random();

		public static float value
		{
			// NextDouble never returns 1, unlike Unity, whose value can be 1.
			get { return (float)source.NextDouble(); }
		}

		public static int Range(int min, int max)
		{
			return source.Next(min, max);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime
		{
			get { return Player.FrameTime; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Player.Output(message == null ? "Null" : message.ToString());
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
		public static bool autorotateToLandscapeLeft;
		public static bool autorotateToLandscapeRight;
		public static bool autorotateToPortrait;
		public static bool autorotateToPortraitUpsideDown;
	}

	public static class SystemInfo
	{
		public static string deviceModel
		{
			// This stub gives the machine name, unlike Unity, which gives the device model.
			get { return Environment.MachineName; }
		}
	}
}

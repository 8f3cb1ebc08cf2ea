// Stand-in for the Unity 4 engine (UnityEngine): application, input, camera, physics, saved prefs and web requests.
// A plain stand-in written from the scripts' calls, not Unity's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static bool isWebPlayer;
		public static string absoluteURL = string.Empty;
		public static int targetFrameRate;

		public static string loadedLevelName { get; internal set; }

		public static SystemLanguage systemLanguage
		{
			// Only German, Spanish, French and English come from the UI culture here; any other
			// gives Unknown, where Unity names many more languages.
			get
			{
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "de": return SystemLanguage.German;
					case "es": return SystemLanguage.Spanish;
					case "fr": return SystemLanguage.French;
					case "en": return SystemLanguage.English;
				}
				return SystemLanguage.Unknown;
			}
		}

		public static NetworkReachability internetReachability
		{
			// Always a local network in this stub, whatever the machine's connection, unlike
			// Unity, which reports it.
			get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
		}

		public static void LoadLevel(string name)
		{
			Player.levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			// Prints the URL instead of opening it as Unity does.
			Player.Output("[open] " + url);
		}

		public static void Quit()
		{
			Player.Output("[quit]");
			Player.quit = true;
		}
	}

	// The pointer (mouse or one finger) and the keys, as the host set them for this frame.
	public static class Input
	{
		internal static Vector3 pointer;
		internal static Vector3 lastPointer;
		internal static bool down;
		internal static bool wasDown;
		internal static KeyCode key;

		public static Vector3 mousePosition
		{
			get { return pointer; }
		}

		public static bool GetButtonDown(string button)
		{
			// The button name is ignored: every button is the pointer, where Unity reads named
			// buttons from its input settings.
			return down && !wasDown;
		}

		public static bool GetButtonUp(string button)
		{
			return !down && wasDown;
		}

		public static bool GetKeyDown(KeyCode code)
		{
			return key == code;
		}

		public static Touch[] touches
		{
			get
			{
				if (!down && !wasDown)
				{
					return new Touch[0];
				}
				TouchPhase phase = !wasDown ? TouchPhase.Began : !down ? TouchPhase.Ended : pointer.x != lastPointer.x || pointer.y != lastPointer.y ? TouchPhase.Moved : TouchPhase.Stationary;
				return new Touch[] { new Touch { fingerId = 0, position = new Vector2(pointer.x, pointer.y), phase = phase } };
			}
		}
	}

	// The main camera: orthographic, 1024x768 pixels showing world x -10.67..10.67, y -8..8, looking along +z.
	public class Camera
	{
		const float Width = 1024f;
		const float Height = 768f;
		const float HalfHeight = 8f;
		const float HalfWidth = HalfHeight * Width / Height;

		public static readonly Camera main = new Camera();

		public float nearClipPlane = 0.3f;

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)) };
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3(position.x / Width * 2f * HalfWidth - HalfWidth, position.y / Height * 2f * HalfHeight - HalfHeight, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return new Vector3((position.x + HalfWidth) / (2f * HalfWidth) * Width, (position.y + HalfHeight) / (2f * HalfHeight) * Height, position.z);
		}
	}

	public static class Physics
	{
		// The nearest (smallest z) active object whose collider box holds the ray's x and y.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject candidate in Player.objects)
			{
				Collider box = candidate.collider;
				if (candidate.destroyed || !candidate.active || box == null || !box.Holds(ray.origin.x, ray.origin.y))
				{
					continue;
				}
				if (hitInfo.collider == null || candidate.transform.position.z < hitInfo.collider.transform.position.z)
				{
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}
	}

	// Saved in the file that the setting PLAYERPREFS names (default: ~/.puzzlestudio/playerprefs.txt), written on each Set.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string File
		{
			get
			{
				string setting = Environment.GetEnvironmentVariable("PLAYERPREFS");
				if (string.IsNullOrEmpty(setting))
				{
					setting = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".puzzlestudio", "playerprefs.txt");
				}
				return setting;
			}
		}

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (System.IO.File.Exists(File))
					{
						foreach (string line in System.IO.File.ReadAllLines(File))
						{
							int tab = line.IndexOf('\t');
							values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
						}
					}
				}
				return values;
			}
		}

		internal static void Reload()
		{
			values = null;
		}

		public static int GetInt(string key)
		{
			string value;
			return Values.TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0;
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static string GetString(string key)
		{
			string value;
			return Values.TryGetValue(key, out value) ? value : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in Values)
			{
				lines.Add(Uri.EscapeDataString(pair.Key) + "\t" + Uri.EscapeDataString(pair.Value));
			}
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(File)));
			System.IO.File.WriteAllLines(File, lines);
		}
	}

	// A real fetch: with the setting WWW_ROOT, http://HOST/PATH is read from WWW_ROOT/HOST/PATH; without it, over HTTP.
	// As in Unity, a request is never done in the frame that made it.
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

		readonly int frame;
		readonly Task<byte[]> fetch;

		public WWW(string url)
		{
			frame = Player.frame;
			fetch = Fetch(url);
		}

		static Task<byte[]> Fetch(string url)
		{
			if (string.IsNullOrEmpty(url))
			{
				return Task.FromException<byte[]>(new ArgumentException("empty URL"));
			}
			string root = Environment.GetEnvironmentVariable("WWW_ROOT");
			if (string.IsNullOrEmpty(root))
			{
				return client.GetByteArrayAsync(url);
			}
			Uri address = new Uri(url);
			string path = Path.Combine(root, address.Host, address.AbsolutePath.TrimStart('/'));
			if (!System.IO.File.Exists(path))
			{
				return Task.FromException<byte[]>(new FileNotFoundException("missing file " + path));
			}
			return Task.FromResult(System.IO.File.ReadAllBytes(path));
		}

		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			return new WWW(url);
		}

		public bool isDone
		{
			get { return Player.frame > frame && fetch.IsCompleted; }
		}

		public string error
		{
			get
			{
				if (!fetch.IsCompleted || fetch.IsCompletedSuccessfully)
				{
					return null;
				}
				return fetch.Exception == null ? "no answer" : fetch.Exception.GetBaseException().Message;
			}
		}

		public string text
		{
			get { return isDone && error == null ? System.Text.Encoding.UTF8.GetString(fetch.Result) : string.Empty; }
		}

		public AssetBundle assetBundle
		{
			get { return isDone && error == null ? new AssetBundle(fetch.Result) : null; }
		}

		public void Dispose()
		{
		}
	}

	// A zip archive of named assets.
	public class AssetBundle : Object
	{
		readonly byte[] archive;

		internal AssetBundle(byte[] archive)
		{
			this.archive = archive;
		}

		/// <summary>
		/// Whatever type is asked for, a match by file name without extension gives a new Texture
		/// with that name, its bytes unread, where Unity returns the stored asset.
		/// </summary>
		public Object Load(string name, Type type)
		{
			using (ZipArchive zip = new ZipArchive(new MemoryStream(archive)))
			{
				foreach (ZipArchiveEntry entry in zip.Entries)
				{
					if (Path.GetFileNameWithoutExtension(entry.FullName) == name)
					{
						return new Texture { name = name };
					}
				}
			}
			return null;
		}
	}
}

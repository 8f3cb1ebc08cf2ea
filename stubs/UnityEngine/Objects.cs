// Stand-in for the Unity 4 engine (UnityEngine): game objects, components and behaviours.
// A plain stand-in written from the scripts' calls, not Unity's code; the player loop is in Player.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		public static void Destroy(Object obj)
		{
			Player.Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject owner = target as GameObject ?? ((Component)target).gameObject;
			owner.kept = true;
		}

		/// <summary>
		/// Unlike Unity, which also takes a GameObject, this stub casts original to Component and
		/// copies no child objects of the source.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.active = source.active;
			copy.transform.position = position;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			foreach (Component part in source.components.ToArray())
			{
				if (!(part is Transform))
				{
					Component clone = (Component)part.MemberwiseClone();
					if (clone is MonoBehaviour)
					{
						((MonoBehaviour)clone).started = false;
					}
					copy.Attach(clone);
				}
			}
			return copy.GetComponent(original.GetType());
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public string tag = "Untagged";
		public bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			Player.objects.Add(this);
			Attach(new Transform());
		}

		public Transform transform
		{
			get { return (Transform)GetComponent(typeof(Transform)); }
		}

		public AudioSource audio
		{
			get { return (AudioSource)GetComponent(typeof(AudioSource)); }
		}

		public Renderer renderer
		{
			get { return (Renderer)GetComponent(typeof(Renderer)); }
		}

		public Collider collider
		{
			get { return (Collider)GetComponent(typeof(Collider)); }
		}

		public Component GetComponent(Type type)
		{
			foreach (Component part in components)
			{
				if (type.IsInstanceOfType(part))
				{
					return part;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Attach(new T());
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject candidate in Player.objects)
			{
				if (!candidate.destroyed && candidate.active && candidate.name == name)
				{
					return candidate;
				}
			}
			return null;
		}

		internal Component Attach(Component part)
		{
			part.gameObject = this;
			components.Add(part);
			MonoBehaviour behaviour = part as MonoBehaviour;
			if (behaviour != null)
			{
				Player.behaviours.Add(behaviour);
				if (!Player.building)
				{
					Player.Invoke(behaviour, "Awake");
				}
			}
			return part;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal int resumeFrame;
		internal float resumeTime;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine running = new Coroutine { routine = routine, owner = this };
			Player.Resume(running);
			return running;
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return StartCoroutine(routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal object Call(string method)
		{
			MethodInfo found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return found == null ? null : found.Invoke(this, null);
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// position and localScale are fields here, so a scene can set position.z alone; in Unity
		/// they are properties returning a copy, where that does not compile.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 eulerAngles;
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Texture : Object
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public AudioClip clip;

		public void PlayOneShot(AudioClip clip)
		{
			Player.Output("[sound] " + clip.name);
		}

		public void Play()
		{
			Player.Output("[sound] " + clip.name);
		}

		/// <summary>
		/// Stop does nothing in this stub, while Unity's stops the playing clip.
		/// </summary>
		public void Stop()
		{
		}
	}

	// A box centred on its object: 2x2 units times the object's localScale.
	public class Collider : Component
	{
		internal bool Holds(float x, float y)
		{
			Vector3 centre = transform.position;
			Vector3 scale = transform.localScale;
			return Math.Abs(x - centre.x) <= Math.Abs(scale.x) && Math.Abs(y - centre.y) <= Math.Abs(scale.y);
		}
	}
}

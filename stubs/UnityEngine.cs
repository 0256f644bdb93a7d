// Stand-in, not the engine: the UnityEngine members that the scripts in src/ and the example call,
// doing what the scripts rely on. Positions are world positions: a parent does not move its
// children. Sound and animation calls do nothing. Engine.cs beside it runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copies = new Dictionary<object, object>();
			GameObject copy = Engine.Copy(original, copies);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// References into the copied hierarchy point at the copies, as in the engine.
			foreach (var script in copies.Values.OfType<MonoBehaviour>())
			{
				foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					object value = field.GetValue(script);
					if (value != null && copies.ContainsKey(value))
					{
						field.SetValue(script, copies[value]);
					}
				}
			}
			Engine.Wake();
			return copy;
		}

		/// <summary>
		/// This stub removes the object and its children from the scene at once, while Unity
		/// destroys them only after the current Update loop.
		/// </summary>
		public static void Destroy(GameObject obj)
		{
			obj.destroyed = true;
			Engine.objects.RemoveAll(o => o.Within(obj));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal bool activeSelf = true;
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool Within(GameObject ancestor)
		{
			return this == ancestor || (transform.parent != null && transform.parent.gameObject.Within(ancestor));
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
			{
				Engine.Wake();
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			Engine.Wake();
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		/// <summary>
		/// Any string counts as a tag here, so an undefined tag gives an empty array; Unity throws
		/// for a tag that is not defined in its tag manager.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion { w = 1 };
		public Transform parent;
	}

	public class MonoBehaviour : Component
	{
		internal bool awake;
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			Engine.Run(this, (IEnumerator)Engine.Call(this, methodName));
		}

		/// <summary>
		/// This writes to standard error; Unity's print logs through Debug.Log.
		/// </summary>
		public static void print(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class HideInInspectorAttribute : Attribute
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>
		/// Every frame here lasts exactly timeScale/60 seconds, while Unity's deltaTime is the
		/// measured time of the last frame, scaled by timeScale.
		/// </summary>
		public static float deltaTime
		{
			get { return timeScale / 60f; }
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(string name)
		{
			int index = Array.FindIndex(Engine.Scenes, scene => scene.name == name);
			if (index < 0)
			{
				Console.Error.WriteLine("Scene '" + name + "' is not in the scene table.");
				return;
			}
			LoadLevel(index);
		}

		public static void LoadLevel(int index)
		{
			Engine.next = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open: " + url);
		}
	}

	/// <summary>
	/// Ints kept in a plain text file, one key=value a line, so they survive a restart. The
	/// environment variable PLAYERPREFS names the file.
	/// </summary>
	public static class PlayerPrefs
	{
		static string Path
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt"; }
		}

		static Dictionary<string, int> Read()
		{
			var prefs = new Dictionary<string, int>();
			if (File.Exists(Path))
			{
				foreach (string line in File.ReadAllLines(Path))
				{
					int split = line.IndexOf('=');
					if (split > 0)
					{
						prefs[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
					}
				}
			}
			return prefs;
		}

		public static int GetInt(string key)
		{
			int value;
			Read().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(Path, prefs.Select(pref => pref.Key + "=" + pref.Value));
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key)
		{
			return Engine.held == key;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public class AnimationClip : Object
	{
	}

	public class Animation : Component
	{
		public void Stop(string name)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}

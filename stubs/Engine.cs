// Stand-in for the engine's player loop, not the engine: the scene table (the build settings),
// scene loading, and each frame's Start, Update and coroutines at 60 frames a second. The example
// fills the table and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static (string name, Action build)[] Scenes;
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>The key held during the next frame.</summary>
		public static KeyCode? held;
		internal static int next = -1;
		static bool building;
		static double time;
		static readonly List<Routine> routines = new List<Routine>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resumeAt;
		}

		/// <summary>
		/// The old scene's objects go and the new scene is built; Awake runs once the whole scene
		/// stands.
		/// </summary>
		public static void Load(int index)
		{
			objects.Clear();
			routines.Clear();
			next = -1;
			Application.loadedLevel = index;
			building = true;
			Scenes[index].build();
			building = false;
			Wake();
		}

		public static void Frame()
		{
			Send("Start", script => !script.started && (script.started = true));
			Send("Update", script => script.started);
			time += Time.deltaTime;
			foreach (Routine routine in routines.ToList())
			{
				if (!routine.owner.gameObject.activeInHierarchy || time >= routine.resumeAt - 1e-6 && !Step(routine))
				{
					routines.Remove(routine);
				}
			}
			held = null;
			if (next >= 0)
			{
				Load(next);
			}
		}

		internal static void Wake()
		{
			if (!building)
			{
				Send("Awake", script => !script.awake && (script.awake = true));
			}
		}

		static void Send(string method, Func<MonoBehaviour, bool> due)
		{
			var scripts = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts)
			{
				if (script.gameObject.activeInHierarchy && due(script))
				{
					Call(script, method);
				}
			}
		}

		internal static object Call(MonoBehaviour script, string method)
		{
			MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return info == null ? null : Invoke(script, info);
		}

		/// <summary>
		/// An exception in a script is written to standard error and the game goes on, as in the
		/// engine.
		/// </summary>
		public static object Invoke(object target, MethodInfo method, params object[] args)
		{
			try
			{
				return method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
				return null;
			}
		}

		static void Report(Exception e)
		{
			Console.Error.WriteLine(e.GetType().Name + ": " + e.Message);
		}

		internal static void Run(MonoBehaviour owner, IEnumerator steps)
		{
			var routine = new Routine { owner = owner, steps = steps };
			if (steps != null && Step(routine))
			{
				routines.Add(routine);
			}
		}

		/// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
		static bool Step(Routine routine)
		{
			try
			{
				if (!routine.steps.MoveNext())
				{
					return false;
				}
			}
			catch (Exception e)
			{
				Report(e);
				return false;
			}
			var wait = routine.steps.Current as WaitForSeconds;
			routine.resumeAt = time + (wait == null ? 0 : wait.seconds);
			return true;
		}

		internal static GameObject Copy(GameObject original, Dictionary<object, object> copies)
		{
			var copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			foreach (Component component in original.components)
			{
				Component clone = component.Copy();
				clone.gameObject = copy;
				var script = clone as MonoBehaviour;
				if (script != null)
				{
					script.awake = script.started = false;
				}
				copy.components.Add(clone);
				copies[component] = clone;
			}
			foreach (GameObject child in objects.Where(o => o.transform.parent == original.transform).ToList())
			{
				Copy(child, copies).transform.parent = copy.transform;
			}
			return copy;
		}
	}
}

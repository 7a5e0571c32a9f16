// Stand-in for the Unity engine (4.x API): screen, clock, input, levels, log and the player loop that runs a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }

		static Screen()
		{
			SetResolution(1024, 768, false);
		}

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>();

		/// <summary>
		/// In this stub this is true on every frame the name is held, while Unity's GetKeyDown is
		/// true only on the frame the key goes down.
		/// </summary>
		public static bool GetKeyDown(string name)
		{
			return held.Contains(name);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return GetKeyDown(key.ToString().ToLowerInvariant());
		}

		public static bool GetButtonDown(string name)
		{
			return held.Contains(name);
		}

		public static float GetAxisRaw(string name)
		{
			return held.Contains(name) ? 1f : 0f;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		public static void LoadLevel(string name)
		{
			// In this stub this only sets the name, while Unity also destroys the current scene's
			// objects.
			loadedLevelName = name;
		}

		// Como en una versión standalone, todos los niveles están ya descargados.
		public static float GetStreamProgressForLevel(string name)
		{
			return 1f;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// The host's side of the engine: a new world, and one frame with the given keys, buttons and
	/// axes held down.
	/// </summary>
	public static class PlayerLoop
	{
		public static void Reset()
		{
			foreach (GameObject go in GameObject.all.ToList())
			{
				Object.Destroy(go);
			}
			Time.timeScale = 1f;
			Input.held.Clear();
			Application.LoadLevel("");
			Screen.SetResolution(1024, 768, false);
		}

		public static void Frame(float dt, params string[] held)
		{
			Input.held = new HashSet<string>(held);
			Time.deltaTime = dt * Time.timeScale;
			List<Component> components = GameObject.all.SelectMany(g => g.components).ToList();
			foreach (Component c in components.Where(c => !c.awoken))
			{
				c.awoken = true;
				Send(c, "Awake");
			}
			foreach (Component c in components.Where(c => !c.started))
			{
				c.started = true;
				Send(c, "Start");
			}
			foreach (Component c in components)
			{
				Behaviour b = c as Behaviour;
				if (c.gameObject.activeInHierarchy && (b == null || b.enabled))
				{
					Send(c, "Update");
				}
			}
		}

		private static void Send(Component c, string message)
		{
			MethodInfo method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null && !c.destroyed)
			{
				// In this stub an exception stops the whole frame, while Unity logs it and goes on
				// with the other scripts.
				method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}
}

// Stand-in of the Unity engine (the host program that loads the library): only the members the
// library uses, plus the frame loop Unity runs (FrameLoop). Nothing is drawn: GUI calls do nothing.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			var component = obj as Component;
			if (component != null)
				component.gameObject.components.Remove(component);
			var gameObject = obj as GameObject;
			if (gameObject != null)
				lock (GameObject.live)
					GameObject.live.Remove(gameObject);
		}

		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> live = new List<GameObject>();
		internal List<Component> components = new List<Component>();

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			this.transform = (Transform)AddComponent(typeof(Transform));
			lock (live)
				live.Add(this);
		}

		public Component AddComponent(Type componentType)
		{
			var component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (var component in components)
				if (component is T)
					return (T)component;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component
	{
		public Transform parent { get; set; }
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	// The host's part: each frame calls Start once, then Update and OnGUI, on each live behaviour,
	// found by reflection as Unity does. An exception is logged and the frame goes on.
	public static class FrameLoop
	{
		internal static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();

		public static void Step()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			lock (GameObject.live)
				foreach (var gameObject in GameObject.live)
					foreach (var component in gameObject.components)
						if (component is MonoBehaviour)
							behaviours.Add((MonoBehaviour)component);
			foreach (var behaviour in behaviours)
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					invoke(behaviour, "Start");
				}
			}
			foreach (var behaviour in behaviours)
				invoke(behaviour, "Update");
			foreach (var behaviour in behaviours)
				invoke(behaviour, "OnGUI");
		}

		// Runs frames until done() is true; false if the time limit passed first.
		public static bool RunUntil(Func<bool> done, int timeoutMilliseconds)
		{
			var limit = clock.ElapsedMilliseconds + timeoutMilliseconds;
			while (!done())
			{
				if (clock.ElapsedMilliseconds > limit)
					return false;
				Step();
				System.Threading.Thread.Sleep(5);
			}
			return true;
		}

		static void invoke(MonoBehaviour behaviour, string method)
		{
			var info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (info == null)
				return;
			try
			{
				info.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log("Exception in " + behaviour.GetType().Name + "." + method + ": " + e.InnerException);
			}
		}
	}

	public enum RuntimePlatform
	{
		OSXEditor,
		OSXPlayer,
		WindowsPlayer,
		OSXWebPlayer,
		WindowsWebPlayer,
		WindowsEditor,
		IPhonePlayer,
		Android,
		LinuxPlayer,
	}

	public static class Application
	{
		// Settable in the stand-in, so a run can play each platform the library branches on.
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
	}

	public enum DeviceType
	{
		Unknown,
		Handheld,
		Console,
		Desktop,
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return "Stand-in PC"; } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
		public static string deviceUniqueIdentifier { get { return Environment.MachineName.GetHashCode().ToString("x8"); } }
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
		public static string processorType { get { return Environment.ProcessorCount + " cores"; } }
		public static int systemMemorySize { get { return 0; } }
		public static int graphicsMemorySize { get { return 0; } }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 600;
	}

	public static class Time
	{
		public static float time { get { return FrameLoop.clock.ElapsedMilliseconds / 1000f; } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public class Texture
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public void SetPixel(int x, int y, Color color)
		{
		}

		public void Apply()
		{
		}
	}

	public static class Mathf
	{
		public static float SmoothStep(float from, float to, float t)
		{
			t = Math.Max(0f, Math.Min(1f, t));
			t = t * t * (3f - 2f * t);
			return from + (to - from) * t;
		}
	}

	public static class GUI
	{
		public static int depth { get; set; }

		public static void DrawTexture(Rect position, Texture image)
		{
		}
	}
}

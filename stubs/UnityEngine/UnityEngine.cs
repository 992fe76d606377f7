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

		// A live GameObject by its name, or by a path ("/parent/name") whose last part is its name.
		public static GameObject Find(string name)
		{
			name = name.Substring(name.LastIndexOf('/') + 1);
			lock (live)
				return live.Find(g => g.name == name);
		}

		// Calls the method of that name, with that argument, on each of its behaviours that has one;
		// an exception is logged, as Unity does.
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (var component in components.ToArray())
			{
				var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { value.GetType() }, null);
				if (method == null)
					continue;
				received = true;
				try
				{
					method.Invoke(component, new[] { value });
				}
				catch (TargetInvocationException e)
				{
					Debug.Log("Exception in " + component.GetType().Name + "." + methodName + ": " + e.InnerException);
				}
			}
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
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
		static readonly Queue<string[]> outsideMessages = new Queue<string[]>();

		// A message from outside the engine (native code's UnitySendMessage, the web player page's
		// SendMessage), from any thread: delivered at the start of the next frame to the GameObject
		// of that name, dropped with a log line if there is none.
		public static void UnitySendMessage(string gameObjectName, string methodName, string message)
		{
			lock (outsideMessages)
				outsideMessages.Enqueue(new[] { gameObjectName, methodName, message });
		}

		public static void Step()
		{
			string[][] messages;
			lock (outsideMessages)
			{
				messages = outsideMessages.ToArray();
				outsideMessages.Clear();
			}
			foreach (var message in messages)
			{
				var target = GameObject.Find(message[0]);
				if (target == null)
					Debug.Log("UnitySendMessage: no GameObject named " + message[0]);
				else
					target.SendMessage(message[1], message[2]);
			}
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

		public static void Label(Rect position, string text)
		{
		}
	}
}

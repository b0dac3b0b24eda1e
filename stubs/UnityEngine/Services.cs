// Stand-in for Unity's static services (Application, Screen, PlayerPrefs, Debug, Input, Physics,
// Gizmos) and its Android bridge (AndroidJavaClass, AndroidJavaObject): Unity and the phone are not
// on this machine. The host sets Input and keeps PlayerPrefs in PlayerPrefs.txt between runs; the
// Java side is not here, so each Java call prints the class and method it reached.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		public static void LoadLevel(int index) { Engine.RequestLoad(index, index); }
		public static void LoadLevel(string name) { Engine.RequestLoad(Engine.Scenes.FindIndex(s => s.Key == name), name); }
		public static void LoadLevelAsync(int index) { LoadLevel(index); }
		public static void Quit() { Engine.quitRequested = true; }
		/// <summary>The phone's browser opens the address.</summary>
		public static void OpenURL(string url) { Console.WriteLine("Browser: " + url); }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static bool lockCursor;
		public static int sleepTimeout;
	}

	public static class PlayerPrefs
	{
		/// <summary>Each key's int or string value.</summary>
		public static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	/// <summary>The phone's log goes to standard error, so the screen stays readable.</summary>
	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysHeld = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		public static bool leftButtonDown;

		public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && leftButtonDown; }

		/// <summary>Presses and releases last one frame.</summary>
		internal static void EndFrame()
		{
			keysDown.Clear();
			keysUp.Clear();
			leftButtonDown = false;
		}
	}

	public static class Physics
	{
		/// <summary>The nearest enabled BoxCollider of an active object on a ray along +z.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			var nearest = float.MaxValue;
			foreach (var obj in Engine.ActiveObjects())
			{
				var p = obj.transform.position;
				var box = obj.GetComponent<BoxCollider>();
				if (box == null || !box.enabled || Math.Abs(ray.origin.x - p.x) > 0.5f || Math.Abs(ray.origin.y - p.y) > 0.5f) continue;
				var distance = p.z - 0.5f - ray.origin.z;
				if (distance < 0f || distance >= nearest) continue;
				nearest = distance;
				hitInfo.collider = box;
				hitInfo.point = new Vector3(ray.origin.x, ray.origin.y, p.z - 0.5f);
			}
			return hitInfo.collider != null;
		}
	}

	public static class Gizmos
	{
		internal static readonly List<string> lines = new List<string>();
		public static void DrawLine(Vector3 from, Vector3 to) { lines.Add(from + " -> " + to); }
	}

	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		public void Call(string methodName, params object[] args) { Console.WriteLine("Java: " + className + "." + methodName + "()"); }

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Console.WriteLine("Java: " + className + "." + methodName + "()");
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className) : default(T);
		}
	}

	public sealed class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

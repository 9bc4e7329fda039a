// Stand-ins for Unity's static services: Time, Input, Screen, Physics2D and Physics hit tests, Application,
// PlayerPrefs (kept in PlayerPrefs.txt), Debug, GUI's slider, the coroutine yield types and the Android Java
// bridge (AndroidJavaClass, AndroidJavaObject).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1, deltaTime, smoothDeltaTime, time;
	}

	public enum KeyCode { Escape }

	// The host sets the pointer and the button and key state for each frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool buttonDown, buttonHeld, escapeDown;
		public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;
		public static bool GetButton(string buttonName) => buttonName == "Fire1" && buttonHeld;
		public static bool GetKeyDown(KeyCode key) => key == KeyCode.Escape && escapeDown;
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
		public static float dpi = 160;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Transform transform => collider?.transform;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform => collider?.transform;
	}

	public static class Physics2D
	{
		/// <summary>
		/// The ray's direction and distance are ignored, here and in Physics.Raycast: only the
		/// origin's x and y are tested against collider boxes, unlike Unity, which casts along the
		/// ray.
		/// </summary>
		public static RaycastHit2D GetRayIntersection(Ray ray, float distance) => new RaycastHit2D { collider = (Collider2D)Engine.Nearest(ray.origin, typeof(Collider2D)) };
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { collider = (Collider)Engine.Nearest(ray.origin, typeof(Collider)) };
			return hitInfo.collider;
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string loadedLevelName;
		public static int loadedLevel, targetFrameRate;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static void LoadLevel(string name) => Engine.pendingLevel = name;
		public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL " + url);
		public static void Quit() => Engine.Quit();
	}

	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs;

		public static Dictionary<string, object> all
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, object>();
					if (File.Exists(file)) foreach (var line in File.ReadAllLines(file))
					{
						var p = line.Split('\t', 3);
						prefs[p[0]] = p[1] == "int" ? int.Parse(p[2]) : p[2];
					}
				}
				return prefs;
			}
		}

		public static int GetInt(string key, int defaultValue = 0) => all.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static void SetInt(string key, int value) => all[key] = value;
		public static string GetString(string key, string defaultValue = "") => all.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetString(string key, string value) => all[key] = value ?? "";
		/// <summary>
		/// Prefs reach the file only through this call; Unity also writes them when the application
		/// quits, which Engine.Quit does not do here.
		/// </summary>
		public static void Save() => File.WriteAllLines(file, all.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
		public static void DeleteAll() => prefs = new Dictionary<string, object>();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class GUI
	{
		public static GUISkin skin;

		// While the button is held on the rect (GUI y counts from the top) the value follows the pointer's x.
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			if (Input.buttonHeld && x >= position.x && x <= position.x + position.width && y >= position.y && y <= position.y + position.height)
				value = leftValue + (x - position.x) / position.width * (rightValue - leftValue);
			return Math.Clamp(value, leftValue, rightValue);
		}
	}

	public class YieldInstruction
	{
	}

	public class Coroutine : YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// The device's Java side, just enough for AdmobPersistentObject: the current activity's window manager's
	// default display fills android.util.DisplayMetrics from Screen.
	public class AndroidJavaObject
	{
		readonly Dictionary<string, object> fields = new Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args)
		{
		}

		/// <summary>
		/// Every static field and call result is a new empty object, whatever its name, where
		/// Unity's bridge reaches the real Java members.
		/// </summary>
		public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(fieldName);
		public T Call<T>(string methodName, params object[] args) => (T)(object)new AndroidJavaObject(methodName);
		public T Get<T>(string fieldName) => (T)fields[fieldName];

		public void Call(string methodName, params object[] args)
		{
			if (methodName != "getMetrics") return;
			var metrics = ((AndroidJavaObject)args[0]).fields;
			metrics["widthPixels"] = Screen.width;
			metrics["heightPixels"] = Screen.height;
			metrics["xdpi"] = metrics["ydpi"] = Screen.dpi;
			metrics["densityDpi"] = (int)Screen.dpi;
			metrics["density"] = metrics["scaledDensity"] = Screen.dpi / 160f;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}

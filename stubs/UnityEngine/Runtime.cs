// Stand-in for the Unity player's services (Time, Input, PlayerPrefs, Application, Screen,
// iPhoneSettings, WaitForSeconds): input is what the host types, PlayerPrefs live in memory.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }

		/// <summary>
		/// Returns the raw frame delta, whereas Unity smooths it over recent frames.
		/// </summary>
		public static float smoothDeltaTime
		{
			get { return deltaTime; }
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<string> keys = new HashSet<string>();

		public static Vector3 acceleration { get; internal set; }
		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		/// <summary>
		/// An unset axis reads 0 here, whereas Unity throws for an axis missing from its input
		/// settings.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		public static bool GetKey(string name)
		{
			return keys.Contains(name);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static float GetFloat(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is float ? (float)v : 0;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void Quit()
		{
			Engine.quitCalled = true;
		}
	}

	/// <summary>
	/// The size is fixed here, unlike Unity, which reports the real screen.
	/// </summary>
	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class iPhoneSettings
	{
		public static bool screenCanDarken = true;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}

// Stands in for the Unity engine, Unity Analytics and Game Center, which don't run here:
// only the members the game's scripts call, doing their work plainly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public void SendMessage (string methodName)
		{
			// Calls the method only on this object and throws if it is missing, unlike Unity,
			// which sends to every component of the game object and only logs an error.
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, null);
		}
	}

	public class GameObject
	{
	}

	public static class PlayerPrefs
	{
		private static string FILE = "PlayerPrefs.txt";
		private static Dictionary<string, string> values;

		private static Dictionary<string, string> all ()
		{
			if (values == null)
				values = File.Exists (FILE) ? File.ReadAllLines (FILE).Select (line => line.Split ('=', 2)).ToDictionary (pair => pair[0], pair => pair[1]) : new Dictionary<string, string> ();
			return values;
		}

		public static int GetInt (string key, int defaultValue) => all ().TryGetValue (key, out var value) ? int.Parse (value, CultureInfo.InvariantCulture) : defaultValue;
		public static float GetFloat (string key, float defaultValue) => all ().TryGetValue (key, out var value) ? float.Parse (value, CultureInfo.InvariantCulture) : defaultValue;
		public static void SetInt (string key, int value) => all ()[key] = value.ToString (CultureInfo.InvariantCulture);
		public static void SetFloat (string key, float value) => all ()[key] = value.ToString (CultureInfo.InvariantCulture);
		public static void Save () => File.WriteAllLines (FILE, all ().Select (pair => pair.Key + "=" + pair.Value));
	}

	public static class Application
	{
		public static int loadedLevel { get; private set; }

		public static void LoadLevel (int index)
		{
			// Records the index at once, unlike Unity, where loadedLevel changes only after the
			// scene has loaded.
			loadedLevel = index;
			Console.WriteLine ("Scene: " + index);
		}
	}

	public class AudioClip
	{
		public string name;
	}

	public struct Vector3
	{
		public static Vector3 zero;
	}

	public class AudioSource
	{
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) => Console.WriteLine ("Sound: " + clip.name);
	}

	public static class Social
	{
		public static void ShowLeaderboardUI () => Console.WriteLine ("Leaderboard shown");
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
		public string text;
	}
}

namespace UnityEngine.Cloud.Analytics
{
	public static class UnityAnalytics
	{
		public static void StartSDK (string appId) => Console.WriteLine ("Analytics started: " + appId);

		public static void CustomEvent (string customEventName, IDictionary<string, object> eventData)
		{
			Console.WriteLine ("Event " + customEventName + ": " + string.Join (", ", eventData.Select (pair => FormattableString.Invariant ($"{pair.Key}={pair.Value}"))));
		}
	}
}

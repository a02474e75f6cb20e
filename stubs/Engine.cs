// Stand-in for the Unity engine's services (time, chance, input, scenes, saved values, log) and
// for the components the scripts use without drawing: no sound plays, no light shines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime => 1f / 60;
		public static float time { get; internal set; }
	}

	public static class Random
	{
		static System.Random numbers = new System.Random();

		/// <summary>Setting it starts the sequence again from that seed.</summary>
		public static int seed
		{
			set => numbers = new System.Random(value);
		}

		/// <summary>max is excluded.</summary>
		public static int Range(int min, int max) => max <= min ? min : numbers.Next(min, max);
	}

	public enum KeyCode
	{
		None,
		Return,
		Space,
		A,
		D,
		S,
		W,
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) => Host.held.Contains(key);

		/// <summary>Only in the first frame the key is held.</summary>
		public static bool GetKeyDown(KeyCode key) => Host.held.Contains(key) && !Host.heldBefore.Contains(key);

		public static bool anyKey => Host.held.Count > 0;
	}

	public static class Application
	{
		public static int loadedLevel => Host.sceneIndex;

		public static void LoadLevel(string name) => Host.RequestLoad(name);

		public static void LoadLevel(int index) => Host.RequestLoad(Host.SceneName(index));
	}

	/// <summary>Kept in a small file in the working directory, so that a later run sees them.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values => values ??= File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();

		public static int GetInt(string key) => Values.TryGetValue(key, out string value) ? int.Parse(value) : 0;

		public static float GetFloat(string key) => Values.TryGetValue(key, out string value) ? float.Parse(value, CultureInfo.InvariantCulture) : 0;

		public static void SetInt(string key, int value) => Set(key, value.ToString());

		public static void SetFloat(string key, float value) => Set(key, value.ToString(CultureInfo.InvariantCulture));

		static void Set(string key, string value)
		{
			Values[key] = value;
			File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void LogError(object message) => Console.WriteLine("error: " + message);
	}

	/// <summary>Plays nothing; it counts as playing for its sound's length.</summary>
	public class AudioSource : Component
	{
		public float length = 0.5f;
		public bool playOnAwake;
		float playedAt = float.NegativeInfinity;

		public bool isPlaying => Time.time < playedAt + length;

		public void Play() => playedAt = Time.time;

		public void Stop() => playedAt = float.NegativeInfinity;
	}

	public class Light : Component
	{
		float level;

		/// <summary>Never below 0.</summary>
		public float intensity
		{
			get => level;
			set => level = Math.Max(0, value);
		}
	}

	public class Animator : Component
	{
		Dictionary<string, bool> bools;

		public void SetBool(string name, bool value) => (bools ??= new Dictionary<string, bool>())[name] = value;

		public bool GetBool(string name) => bools != null && bools.TryGetValue(name, out bool value) && value;
	}
}

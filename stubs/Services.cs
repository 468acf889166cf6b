// Stand-in for the Unity engine (UnityEngine): Application, Time, Screen, Input, PlayerPrefs, Handheld, Resources, Random and Debug.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android }
	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
	public enum KeyCode { None, Escape }

	public class AsyncOperation { }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }

		/// <summary>The load happens at the end of the frame.</summary>
		public static void LoadLevel(string name) { Host.pendingScene = name; }
		public static AsyncOperation LoadLevelAsync(string name) { Host.pendingScene = name; return new AsyncOperation(); }
		public static void OpenURL(string url) { Host.Emit("url: " + url); }
	}

	public static class Time
	{
		/// <summary>
		/// This is fixed at a sixtieth of a second, and timeScale changes neither deltaTime nor
		/// time, whereas Unity measures each frame and scales deltaTime by timeScale.
		/// </summary>
		public static float deltaTime = 1f / 60;
		public static float timeScale = 1;
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public struct Resolution { public int width, height; }

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static bool fullScreen = true;
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
		static Screen() { SetResolution(1920, 1080, true); }
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
	}

	public static class Input
	{
		static Vector2[] touches = new Vector2[0];
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static bool mouseDown, mouseUp;
		static Vector2? lastTouch;
		internal static Vector2? released;
		public static Vector3 mousePosition { get; private set; }

		/// <summary>This frame's touches, in screen pixels; none means every finger is up.</summary>
		public static void SetTouches(params Vector2[] positions)
		{
			touches = positions;
			released = positions.Length == 0 ? lastTouch : null;
			lastTouch = positions.Length > 0 ? positions[0] : (Vector2?)null;
		}

		/// <summary>This frame's mouse, in screen pixels: pressed down this frame, or released this frame.</summary>
		public static void SetMouse(Vector2 position, bool down, bool up)
		{
			mousePosition = position; mouseDown = down; mouseUp = up;
			if (up) released = position;
		}

		public static void PressKey(KeyCode key) { keysDown.Add(key); }

		internal static void EndFrame() { keysDown.Clear(); mouseDown = mouseUp = false; released = null; }
		internal static void Clear() { EndFrame(); touches = new Vector2[0]; lastTouch = null; mousePosition = Vector3.zero; }

		public static int touchCount { get { return touches.Length; } }
		/// <summary>
		/// fingerId is the touch's index in this frame's list, whereas Unity keeps one id per
		/// finger for as long as that finger stays down.
		/// </summary>
		public static Touch GetTouch(int index) { return new Touch { fingerId = index, position = touches[index] }; }
		/// <summary>
		/// Only button 0 can register a press here, whereas Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return prefs.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; Host.Emit("pref: " + key + "=" + value); }
	}

	public static class Handheld
	{
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode mode) { Host.Emit("movie: " + path); }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object>();

		/// <summary>An untyped load guesses the type from the folder: Audio/, Materials/ or Textures/.</summary>
		public static Object Load(string path)
		{
			Type type = path.Contains("Audio/") ? typeof(AudioClip) : path.Contains("Materials/") ? typeof(Material) : path.Contains("Textures/") ? typeof(Texture) : typeof(Object);
			return Load(path, type);
		}

		/// <summary>What the host registered, else a blank placeholder of the asked type named by the path; null where the host marks the path missing.</summary>
		public static Object Load(string path, Type type)
		{
			if (Host.missing.Contains(path)) return null;
			Object asset;
			if (Host.resources.TryGetValue(path, out asset)) return type.IsInstanceOfType(asset) ? asset : null;
			if (type == typeof(Object) || type == typeof(GameObject)) return null;
			string key = type.Name + ":" + path;
			if (!placeholders.TryGetValue(key, out asset))
			{
				// A path that is neither registered nor marked missing gives a new blank asset of
				// the requested type here, whereas Unity returns null for an asset that is not in
				// Resources.
				asset = (Object)Activator.CreateInstance(type);
				asset.name = path;
				placeholders[key] = asset;
			}
			return asset;
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
		/// <summary>
		/// This does nothing here, whereas Unity unloads the asset from memory.
		/// </summary>
		public static void UnloadAsset(Object asset) { }
	}

	public static class Random
	{
		static System.Random random = new System.Random(0);
		public static void InitState(int seed) { random = new System.Random(seed); }
		public static float value { get { return (float)random.NextDouble(); } }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Emit("log: " + message); }
		public static void LogError(object message) { Host.Emit("error: " + message); }
	}
}

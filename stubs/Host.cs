// Stand-in for the Unity engine (UnityEngine): the host's side of the stand-in. A host program registers a builder per
// scene and assets under Resources paths, sets each frame's input, and runs the frames here; what Unity would show
// (scene loads, movies, sounds, urls, prefs, logs and errors) goes to Output, one line an event.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public static Action<string> Output = Console.WriteLine;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly List<KeyValuePair<float, Action>> invokes = new List<KeyValuePair<float, Action>>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		internal static readonly HashSet<string> missing = new HashSet<string>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static bool building, buildingPrefab;
		internal static string pendingScene;

		public static void Emit(string line) { Output(line); }

		/// <summary>An object by name, active or not.</summary>
		public static GameObject FindAny(string name) { return objects.FirstOrDefault(o => o.name == name); }

		/// <summary>Forgets every object, scene, asset, pref and input: a fresh engine.</summary>
		public static void Reset()
		{
			objects.Clear(); pendingDestroy.Clear(); invokes.Clear(); resources.Clear(); missing.Clear(); scenes.Clear();
			PlayerPrefs.prefs.Clear();
			Resources.placeholders.Clear();
			pendingScene = null;
			Application.loadedLevelName = ""; Application.loadedLevel = -1; Application.platform = RuntimePlatform.Android;
			Time.time = 0; Time.frameCount = 0;
			Screen.SetResolution(1920, 1080, true);
			Input.Clear();
			Random.InitState(0);
		}

		public static void RegisterScene(string name, Action builder) { scenes.Add(new KeyValuePair<string, Action>(name, builder)); }

		/// <summary>Builds an object that only Resources hands out, as a prefab: it is in no scene and runs nothing.</summary>
		public static GameObject RegisterPrefab(string path, Func<GameObject> make)
		{
			buildingPrefab = true;
			try { GameObject go = make(); go.name = path.Substring(path.LastIndexOf('/') + 1); resources[path] = go; return go; }
			finally { buildingPrefab = false; }
		}

		public static void RegisterResource(string path, Object asset) { resources[path] = asset; }
		public static void MarkMissing(string path) { missing.Add(path); }

		/// <summary>A pref as it stands from an earlier run: set without the log line.</summary>
		public static void SetPref(string key, int value) { PlayerPrefs.prefs[key] = value; }

		/// <summary>Opens a scene now, in place of any load the frame queued; the first one as Unity does at launch, with no OnLevelWasLoaded.</summary>
		public static void LoadScene(string name, bool first = false) { pendingScene = name; LoadPending(!first); }

		/// <summary>One frame: Start, FixedUpdate, Update, LateUpdate, OnGUI, due Invokes, destroys, then a pending scene load.</summary>
		public static void Frame()
		{
			Time.frameCount++;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Running())
				if (!b.started) { b.started = true; Call(b, "Start"); }
			foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate", "OnGUI" })
				foreach (MonoBehaviour b in Running())
					if (b.started) Call(b, message);
			foreach (var due in invokes.Where(i => i.Key <= Time.time).ToList()) { invokes.Remove(due); due.Value(); }
			foreach (Object o in pendingDestroy.ToList()) DestroyNow(o);
			pendingDestroy.Clear();
			LoadPending(true);
			Input.EndFrame();
		}

		static List<MonoBehaviour> Running()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>())
				.Where(b => b.enabled && !b.destroyed).ToList();
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go == null)
			{
				Component c = (Component)o;
				if (c is MonoBehaviour && c.gameObject.activeInHierarchy) Call((MonoBehaviour)c, "OnDisable");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>())
				if (go.activeInHierarchy && b.enabled) Call(b, "OnDisable");
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			objects.Remove(go);
		}

		static void LoadPending(bool levelWasLoaded)
		{
			string name = pendingScene;
			pendingScene = null;
			if (name == null) return;
			int index = scenes.FindIndex(s => s.Key == name);
			if (index < 0)
			{
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject root in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) DestroyNow(root);
			invokes.Clear();
			Application.loadedLevelName = name;
			Application.loadedLevel = index;
			Emit("scene: " + name);
			int before = objects.Count;
			building = true;
			try { scenes[index].Value(); }
			finally { building = false; }
			foreach (GameObject go in objects.Skip(before).ToList()) go.Wake();
			if (!levelWasLoaded) return;
			foreach (GameObject go in objects.Where(o => o.activeInHierarchy).ToList())
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
					Invoke(b, "OnLevelWasLoaded", index);
		}

		static void Invoke(MonoBehaviour b, string name, int level)
		{
			MethodInfo m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(int) }, null);
			if (m != null) Invoke(b, m, new object[] { level });
		}

		/// <summary>Calls a message with no arguments, public or not, if the behaviour has it.</summary>
		internal static void Call(MonoBehaviour b, string name)
		{
			MethodInfo m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null) Invoke(b, m, new object[0]);
		}

		/// <summary>An exception from a script is logged as Unity logs it, and the frame goes on.</summary>
		internal static void Invoke(object target, MethodInfo m, object[] args)
		{
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e)
			{
				Exception inner = e.InnerException;
				Emit("error: " + inner.GetType().Name + ": " + inner.Message + " (at " + m.DeclaringType.Name + "." + m.Name + ")");
			}
		}

		internal static object Convert(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value)) return value;
			return System.Convert.ChangeType(value, type);
		}
	}
}

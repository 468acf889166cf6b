/*
 * Sets up and drives the game from typed commands. Start clears Host, registers each method of
 * Scenes marked with SceneAttribute as the builder of its named scene, applies the option pairs
 * and loads EnglishFrench. Do splits a line into words and sends it to tap, drag, pinch, key,
 * wait, load or show. Each input command sets Input state, then advances Host one frame at a time
 * through Frame. On editor platforms, taps and drags go in as mouse state instead of touches.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Marks a method of Scenes as the builder of the scene it names.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class SceneAttribute : Attribute
	{
		public string Name;
		public SceneAttribute(string name) { Name = name; }
	}

	/// <summary>
	/// Starts the engine stand-in with every scene's builder, and turns commands into frames of input.
	/// </summary>
	public static class Game
	{
		/// <summary>Options: --aspect W:H, --platform NAME, --pref KEY=VALUE (repeatable).</summary>
		public static void Start(params string[] args)
		{
			// Makes numbers parse and print with '.' whatever the machine's locale, including the
			// int.Parse calls and printed vectors.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			Host.Reset();
			foreach (MethodInfo m in typeof(Scenes).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				SceneAttribute scene = m.GetCustomAttribute<SceneAttribute>();
				// A marked method must be static, take no parameters and return void, or
				// CreateDelegate throws.
				if (scene != null) Host.RegisterScene(scene.Name, (Action)m.CreateDelegate(typeof(Action)));
			}
			// Options are read as flag and value pairs. A trailing flag with no value is ignored,
			// and an unknown flag skips its value too.
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				string value = args[i + 1];
				if (args[i] == "--aspect")
				{
					string[] wh = value.Split(':');
					// Height stays 1080 and width follows the ratio: "--aspect 4:3" gives 1080*4/3
					// = 1440, so 1440x1080 fullscreen.
					Screen.SetResolution((int)Math.Round(1080 * F(wh[0]) / F(wh[1])), 1080, true);
				}
				else if (args[i] == "--platform") Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), value);
				else if (args[i] == "--pref") Host.SetPref(value.Split('=')[0], int.Parse(value.Split('=')[1]));
			}
			Host.LoadScene("EnglishFrench", true);
		}

		static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		static bool Editor { get { return Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor; } }

		public static void Do(string line)
		{
			// Blank or whitespace-only lines do nothing.
			string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) return;
			try
			{
				switch (w[0])
				{
					case "tap": Tap(w); break;
					case "drag": Drag(new Vector2(F(w[1]), F(w[2])), new Vector2(F(w[3]), F(w[4])), w.Length > 5 ? int.Parse(w[5]) : 10); break;
					case "pinch": Pinch(new Vector2(F(w[1]), F(w[2])), F(w[3]), F(w[4]), w.Length > 5 ? int.Parse(w[5]) : 10); break;
					case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); Frame(); break;
					// "wait 3" runs three empty frames; zero or a negative count runs none.
					case "wait": for (int i = int.Parse(w[1]); i > 0; i--) Frame(); break;
					case "load": Frame(); Host.LoadScene(w[1]); break;
					// Takes everything after the first space, so object names with spaces still
					// work.
					case "show": Show(line.Substring(line.IndexOf(' ') + 1).Trim()); break;
					default: Host.Emit("unknown command: " + w[0]); break;
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				// Missing words, bad numbers and unknown key names all land here; frames already
				// run by the command are not undone.
				Host.Emit("bad command: " + line);
			}
		}

		/// <summary>
		/// With no touches given, the frame has no fingers down, which lifts any earlier touch.
		/// </summary>
		static void Frame(params Vector2[] touches)
		{
			Input.SetTouches(touches);
			Host.Frame();
		}

		static Vector2 Screen2(Vector2 world)
		{
			return Camera.main.WorldToScreenPoint(new Vector3(world.x, world.y, 0));
		}

		static bool OnScreen(Vector2 s) { return s.x >= 0 && s.y >= 0 && s.x <= Screen.width && s.y <= Screen.height; }

		static void Tap(string[] w)
		{
			Vector2 world;
			// "tap x y" is used when the first word parses as a number; otherwise all the words
			// after tap form an object name. "tap 5" alone is looked up as a name.
			if (w.Length >= 3 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out world.x))
				world.y = F(w[2]);
			else
			{
				string name = string.Join(" ", w.Skip(1));
				GameObject go = GameObject.Find(name);
				if (go == null) { Host.Emit("refused: no active object " + name); return; }
				BoxCollider2D box = go.GetComponent<BoxCollider2D>();
				// With a box collider, the tap aims at the collider's centre in world space, not
				// at the object's position.
				world = box == null ? (Vector2)go.transform.position : (Vector2)go.transform.TransformPoint(box.offset);
			}
			Vector2 s = Screen2(world);
			if (!OnScreen(s)) { Host.Emit("refused: " + world + " is off the screen"); return; }
			if (Editor)
			{
				// Mouse: pressed on one frame, released on the next. Touch: one frame down, then
				// an empty frame.
				Input.SetMouse(s, true, false); Frame();
				Input.SetMouse(s, false, true); Frame();
			}
			else
			{
				Frame(s);
				Frame();
			}
		}

		static void Drag(Vector2 from, Vector2 to, int frames)
		{
			for (int i = 0; i <= frames; i++)
			{
				// Samples frames+1 points, both ends included: with 10 frames, fractions 0, 0.1, …
				// 1.
				Vector2 s = Screen2(from + (to - from) * ((float)i / frames));
				if (Editor) { Input.SetMouse(s, i == 0, false); Frame(); }
				else Frame(s);
			}
			// The last frame releases the mouse, or for touch has no fingers.
			if (Editor) Input.SetMouse(Screen2(to), false, true);
			Frame();
		}

		static void Pinch(Vector2 centre, float d1, float d2, int frames)
		{
			for (int i = 0; i <= frames; i++)
			{
				// The finger spacing goes linearly from d1 to d2: "pinch 0 0 2 6 4" gives 2, 3, 4,
				// 5, 6. Pinch always sends touches, even on editor platforms.
				float d = d1 + (d2 - d1) * i / frames;
				Frame(Screen2(centre - new Vector2(d / 2, 0)), Screen2(centre + new Vector2(d / 2, 0)));
			}
			Frame();
		}

		/// <summary>Prints what Unity's inspector would show of an object.</summary>
		static void Show(string name)
		{
			// GameObject.Find returns only active objects, so Host.FindAny is tried for inactive
			// ones.
			GameObject go = GameObject.Find(name) ?? Host.FindAny(name);
			if (go == null) { Host.Emit("show: no object " + name); return; }
			Transform t = go.transform;
			SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
			Renderer r = go.GetComponent<Renderer>();
			Collider2D c = go.GetComponent<Collider2D>();
			MeshFilter mf = go.GetComponent<MeshFilter>();
			Host.Emit("show: " + name + " active=" + go.activeInHierarchy + " pos=" + t.position + " rot=" + t.eulerAngles + " scale=" + t.localScale
				+ (sr != null ? " sprite=" + (sr.sprite == null ? "none" : sr.sprite.name) : "")
				+ (r != null ? " alpha=" + r.material.color.a.ToString("F2", CultureInfo.InvariantCulture) + (r.enabled ? "" : " hidden") : "")
				+ (c != null ? " collider=" + (c.enabled ? "on" : "off") : "")
				+ (mf != null && r != null ? " material=" + r.material.name + " texture=" + (r.material.mainTexture == null ? "none" : r.material.mainTexture.name) + " mesh=" + (mf.mesh == null ? "none" : mf.mesh.name) : ""));
		}
	}
}

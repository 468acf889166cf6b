// Stand-in for the Unity engine (UnityEngine): Camera, 2D physics, colliders, rendering, audio, animation, particles and GUI.
// Nothing is drawn or heard: sounds, particles and the like are logged, and state is kept so the scripts and the host can read it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault();
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect, c.y + (p.y / Screen.height - 0.5f) * 2 * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / (2 * orthographicSize * aspect) + 0.5f) * Screen.width, ((p.y - c.y) / (2 * orthographicSize) + 0.5f) * Screen.height, p.z - c.z);
		}
	}

	public class Collider2D : Behaviour
	{
		internal virtual bool Holds(Vector2 point) { return false; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset = Vector2.zero;

		internal override bool Holds(Vector2 point)
		{
			Vector3 local = transform.InverseTransformPoint(new Vector3(point.x, point.y, transform.position.z));
			return Mathf.Abs(local.x - offset.x) <= size.x / 2 && Mathf.Abs(local.y - offset.y) <= size.y / 2;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D
	{
		/// <summary>The enabled collider on an active object that holds the point; the one with the lowest z where several do.</summary>
		public static Collider2D OverlapPoint(Vector2 point)
		{
			return Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider2D>())
				.Where(c => c.enabled && c.Holds(point)).OrderBy(c => c.transform.position.z).FirstOrDefault();
		}

		/// <summary>The first collider met along the ray in the plane, in steps of a hundredth of a unit up to 100 units.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			// Unity's default ray length has no limit, but this stub checks only 10001 points a
			// hundredth of a unit apart, so nothing past 100 units is hit. A zero direction
			// returns whatever collider holds the origin.
			Vector2 step = direction.magnitude > 0 ? direction / direction.magnitude * 0.01f : Vector2.zero;
			for (int i = 0; i <= 10000; i++)
			{
				Collider2D c = OverlapPoint(origin + step * i);
				if (c != null || step == Vector2.zero) return new RaycastHit2D { collider = c };
			}
			return new RaycastHit2D();
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class CharacterController : Collider
	{
		/// <summary>
		/// Unlike Unity, where the controller is stopped by colliders in its way, Move here ignores
		/// colliders and adds the whole motion to the position.
		/// </summary>
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public class Shader : Object { }

	public class Texture : Object
	{
		public TextureWrapMode wrapMode;
	}

	public enum TextureWrapMode { Repeat, Clamp }

	public class Material : Object
	{
		public Color color = Color.white;
		public Shader shader;
		public Texture mainTexture;
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; return offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero; }
		internal Material Clone() { Material m = (Material)MemberwiseClone(); return m; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		Material own = new Material { name = "Default" };
		public Material material { get { return own; } set { own = value; } }
		internal override void OnCopied() { own = own.Clone(); }
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Mesh : Object { }

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class AudioClip : Object
	{
		/// <summary>Seconds of game time the clip plays for.</summary>
		public float length = 2;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop;
		float startedAt = -1;

		/// <summary>
		/// Unlike Unity, where a clip's length is its real duration, every clip here lasts its
		/// length field, 2 seconds unless set. A clip that does not loop stops counting as playing
		/// once that much game time has passed.
		/// </summary>
		public bool isPlaying { get { return startedAt >= 0 && clip != null && (loop || Time.time - startedAt < clip.length); } }

		public void Play()
		{
			if (clip == null) return;
			startedAt = Time.time;
			Host.Emit("sound: " + clip.name + " (" + gameObject.name + ")");
		}

		public void Stop() { startedAt = -1; }
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour, IEnumerable
	{
		public List<AnimationState> states = new List<AnimationState>();
		public IEnumerator GetEnumerator() { return states.GetEnumerator(); }
	}

	public class ParticleSystem : Component
	{
		public void Play() { Host.Emit("particles: " + gameObject.name); }
	}

	public class ParticleEmitter : Component
	{
	}

	public class GUIStyle
	{
		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		/// <summary>True on the frame a touch or click is released inside the rect, in GUI coordinates (y down) through GUI.matrix.</summary>
		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			if (Input.released == null) return false;
			Vector2 p = Input.released.Value;
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(rect.x, rect.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(rect.x + rect.width, rect.y + rect.height, 0));
			float gx = p.x, gy = Screen.height - p.y;
			return gx >= Math.Min(a.x, b.x) && gx <= Math.Max(a.x, b.x) && gy >= Math.Min(a.y, b.y) && gy <= Math.Max(a.y, b.y);
		}

		/// <summary>
		/// Unlike Unity, which draws the text, Label draws nothing in this stub.
		/// </summary>
		public static void Label(Rect rect, string text, GUIStyle style) { }
	}
}

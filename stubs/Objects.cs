// Stand-in for the Unity engine (UnityEngine): Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name { get; set; }

		public override string ToString() { return name; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Marks the object for removal at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (!IsNull(obj)) Host.pendingDestroy.Add(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			// This stub keeps the root of whatever object is passed, even when that object is a
			// child, whereas Unity keeps only root objects and logs a warning when given a child.
			if (go != null) go.transform.root.gameObject.kept = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The cast throws here when a Component is passed, whereas Unity clones that
			// component's whole object and returns the copy's component.
			GameObject copy = GameObject.Copy((GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Wake();
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept, prefab, activeSelfField = true;
		/// <summary>
		/// Any string is accepted here, whereas Unity throws when a tag is set that is not defined
		/// in the project.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			prefab = Host.buildingPrefab;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (!prefab) Host.objects.Add(this);
		}

		public bool activeSelf { get { return activeSelfField; } }
		public bool activeInHierarchy { get { return activeSelfField && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (activeSelfField == value) return;
			activeSelfField = value;
			// On activation only Awake runs here, and on deactivation nothing runs, whereas Unity
			// also calls OnEnable and OnDisable.
			if (value) Wake();
		}

		/// <summary>Calls Awake on every behaviour below this object that is active and not yet awake.</summary>
		internal void Wake()
		{
			if (prefab || Host.building || !activeInHierarchy) return;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.awoken) { b.awoken = true; Host.Call(b, "Awake"); }
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Wake();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			Serialise(c);
			components.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			// Only Awake runs here, whereas Unity also calls OnEnable on a newly added, enabled
			// behaviour.
			if (b != null && !prefab && !Host.building && activeInHierarchy) { b.awoken = true; Host.Call(b, "Awake"); }
			return c;
		}

		/// <summary>What Unity's serialiser does for a new component: empty strings, arrays and styles in place of null.</summary>
		static void Serialise(Component c)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(c) != null) continue;
				if (f.FieldType == typeof(string)) f.SetValue(c, "");
				else if (f.FieldType.IsArray && f.FieldType.GetArrayRank() == 1) f.SetValue(c, System.Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
			}
		}

		public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, false); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, true); }

		void SendMessage(string methodName, object value, bool hasValue)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				if (!(c is MonoBehaviour)) continue;
				MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= 1);
				if (m == null) continue;
				received = true;
				ParameterInfo[] ps = m.GetParameters();
				object[] args = ps.Length == 0 ? new object[0] : new object[] { hasValue ? Host.Convert(value, ps[0].ParameterType) : null };
				Host.Invoke(c, m, args);
			}
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			// Only an exact name is matched here, whereas Unity also treats a name containing
			// slashes as a path through the hierarchy.
			return Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An undefined tag gives an empty array here, whereas Unity throws.
			return Host.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}

		/// <summary>Copies an object with its components' field values and its children; references inside the copied tree point at the copies.</summary>
		internal static GameObject Copy(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			// The copy keeps the original's name here, whereas Unity appends "(Clone)" to the name
			// of the instantiated root.
			GameObject copy = CopyTree(original, null, map);
			foreach (Object o in map.Values)
			{
				Component c = o as Component;
				if (c == null || c is Transform) continue;
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Object v = f.GetValue(c) as Object;
						if (!ReferenceEquals(v, null) && map.ContainsKey(v)) f.SetValue(c, map[v]);
					}
			}
			return copy;
		}

		static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.activeSelfField = original.activeSelfField;
			map[original] = copy;
			map[original.transform] = copy.transform;
			copy.transform.SetLocal(parent, original.transform);
			foreach (Component c in original.components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				// Every field is copied here, including private fields that are not serialised,
				// whereas Unity copies only serialised fields.
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(n, f.GetValue(c));
				n.gameObject = copy;
				n.OnCopied();
				copy.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in original.transform.children) CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
		/// <summary>Lets a copy made by Instantiate take its own instances of what it must not share.</summary>
		internal virtual void OnCopied() { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add(new KeyValuePair<float, Action>(Time.time + time, () =>
			{
				if (this) Host.Call(this, methodName);
			}));
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentField;
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal void SetLocal(Transform parent, Transform from)
		{
			parentField = parent;
			if (parent != null) parent.children.Add(this);
			localPosition = from.localPosition; localRotation = from.localRotation; localScale = from.localScale;
		}

		public Transform parent
		{
			get { return parentField; }
			set
			{
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if (parentField != null) parentField.children.Remove(this);
				parentField = value;
				if (value != null) value.children.Add(this);
				Vector3 ps = value == null ? Vector3.one : value.lossyScale;
				localScale = new Vector3(s.x / ps.x, s.y / ps.y, s.z / ps.z);
				rotation = r;
				position = p;
			}
		}

		public Transform root { get { return parentField == null ? this : parentField.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

		public Vector3 lossyScale { get { return parentField == null ? localScale : Vector3.Scale(parentField.lossyScale, localScale); } }

		public Vector3 position
		{
			get { return parentField == null ? localPosition : parentField.TransformPoint(localPosition); }
			set { localPosition = parentField == null ? value : parentField.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentField == null ? localRotation : parentField.rotation * localRotation; }
			set { localRotation = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(l.x / s.x, l.y / s.y, l.z / s.z);
		}

		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		/// <summary>Moves in the object's own axes.</summary>
		public void Translate(Vector3 translation) { position += TransformDirection(translation); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		/// <summary>Turns in the object's own axes.</summary>
		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }

		public new void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
	}
}

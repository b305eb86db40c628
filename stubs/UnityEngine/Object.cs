// Stand-in for the Unity engine's objects: Object, GameObject, Component, MonoBehaviour and Transform.
// Only the members that src/ calls, doing the real work; no engine runs here.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		// A destroyed object reads as null, as in the engine.
		static bool Alive (Object o) {
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static implicit operator bool (Object o) {
			return Alive(o);
		}

		public static bool operator == (Object a, Object b) {
			if (!Alive(a) || !Alive(b)) {
				return Alive(a) == Alive(b);
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object o) {
			return o is Object && this == (Object)o;
		}

		public override int GetHashCode () {
			return base.GetHashCode();
		}

		/// <summary>
		/// Unity also clones a component passed here and returns that copy; this stub casts to
		/// GameObject, so passing a component throws InvalidCastException.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = Clone((GameObject)original, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Wake();
			return copy;
		}

		// Copies the object with its children and their components; the copy is in the scene.
		static GameObject Clone (GameObject source, Transform parent) {
			GameObject copy = new GameObject(source.name);
			copy.activeSelf = source.activeSelf;
			copy.layer = source.layer;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components) {
				if (c is Transform) {
					continue;
				}
				// MemberwiseClone copies fields shallowly, so arrays and references to objects
				// under the source stay shared with the source; Unity copies serialized fields and
				// points references inside the hierarchy at the copy.
				Component cc = (Component)c.MemberwiseClone();
				cc.gameObject = copy;
				MonoBehaviour mb = cc as MonoBehaviour;
				if (mb != null) {
					mb.awoken = mb.started = false;
				}
				copy.components.Add(cc);
			}
			foreach (Transform child in source.transform) {
				Clone(child.gameObject, copy.transform);
			}
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy (Object o) {
			EngineHost.destroyQueue.Add(o);
		}

		internal virtual void DestroyNow () {
			destroyed = true;
		}

		public static void DontDestroyOnLoad (Object target) {
			Component c = target as Component;
			GameObject go = c != null ? c.gameObject : (GameObject)target;
			// Unity keeps only root objects and warns when given a child; this stub keeps the
			// child's whole root object instead.
			go.transform.root.gameObject.keep = true;
		}

		// Active objects of the scene, or their components, of type T.
		public static T[] FindObjectsOfType<T> () where T : Object {
			List<T> found = new List<T>();
			foreach (GameObject go in EngineHost.objects) {
				if (!go.activeInHierarchy) {
					continue;
				}
				if (go is T) {
					found.Add(go as T);
				}
				foreach (Component c in go.components) {
					if (c is T) {
						found.Add(c as T);
					}
				}
			}
			return found.ToArray();
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool keep;
		public int layer;
		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			EngineHost.objects.Add(this);
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
			Wake();
		}

		// Awake for every script that has become active in the hierarchy.
		internal void Wake () {
			if (!activeInHierarchy) {
				return;
			}
			foreach (Component c in components.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.awoken) {
					mb.awoken = true;
					mb.Call("Awake");
				}
			}
			foreach (Transform child in transform) {
				child.gameObject.Wake();
			}
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T) {
					return (T)c;
				}
			}
			return null;
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Wake();
			return c;
		}

		// Skips inactive objects, as the engine does.
		public static GameObject Find (string name) {
			// Unity's Find also takes a path with slashes; this stub compares whole names only.
			foreach (GameObject go in EngineHost.objects) {
				if (go.name == name && go.activeInHierarchy) {
					return go;
				}
			}
			return null;
		}

		internal override void DestroyNow () {
			if (destroyed) {
				return;
			}
			foreach (Transform child in transform) {
				child.gameObject.DestroyNow();
			}
			foreach (Component c in components) {
				c.destroyed = true;
			}
			destroyed = true;
			EngineHost.objects.Remove(this);
			if (transform.parent != null) {
				transform.parent.children.Remove(transform);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal override void DestroyNow () {
			destroyed = true;
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component {
	}

	// The engine calls Awake, Start and Update by name, private or not.
	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>
		/// Only Awake, Start and Update are sent through Call here, so Unity's OnEnable, OnDestroy
		/// and other messages never run, and a Start that returns IEnumerator is not run as a
		/// coroutine.
		/// </summary>
		internal void Call (string method) {
			string key = GetType().FullName + "." + method;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				for (System.Type t = GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType) {
					m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
				}
				methods[key] = m;
			}
			if (m == null) {
				return;
			}
			// An exception in one script is logged and the frame goes on.
			try {
				m.Invoke(this, null);
			} catch (TargetInvocationException e) {
				Debug.Log(e.InnerException);
			}
		}
	}

	public class Transform : Component, IEnumerable {
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent {
			get { return parentTransform; }
			// The world place, turn and scale stay as they were.
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				Vector3 s = lossyScale;
				if (parentTransform != null) {
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
				}
				position = p;
				rotation = r;
				Vector3 ps = value == null ? new Vector3(1f, 1f, 1f) : value.lossyScale;
				localScale = new Vector3(s.x / ps.x, s.y / ps.y, s.z / ps.z);
				gameObject.Wake();
			}
		}

		public Transform root {
			get { return parent == null ? this : parent.root; }
		}

		public Vector3 lossyScale {
			get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
			set { localPosition = parent == null ? value : parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 TransformPoint (Vector3 p) {
			p = localRotation * Vector3.Scale(localScale, p) + localPosition;
			return parent == null ? p : parent.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint (Vector3 p) {
			if (parent != null) {
				p = parent.InverseTransformPoint(p);
			}
			p = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
		}

		public void Rotate (float x, float y, float z) {
			localRotation = localRotation * Quaternion.Euler(x, y, z);
		}

		public void Rotate (Vector3 eulers) {
			Rotate(eulers.x, eulers.y, eulers.z);
		}

		/// <summary>
		/// Unity's Transform.Find also takes a slash path; this stub matches only a direct child's
		/// name.
		/// </summary>
		public Transform Find (string name) {
			foreach (Transform child in children) {
				if (child.name == name) {
					return child;
				}
			}
			return null;
		}

		public Transform FindChild (string name) {
			return Find(name);
		}

		public Transform GetChild (int index) {
			return children[index];
		}

		public IEnumerator GetEnumerator () {
			return children.ToArray().GetEnumerator();
		}
	}
}

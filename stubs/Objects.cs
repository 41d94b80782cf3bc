// Stand-in for the Unity engine (namespace UnityEngine), which no registry serves: objects, components,
// the Transform hierarchy, messages and coroutines, with only the members that the game's scripts use.
// Engine.Frame is the frame loop that the engine owns; the host (the example, the tests) builds a level and calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

#pragma warning disable 660, 661
namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }
		// A destroyed object tests false and equals null, as the engine's objects do.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || (!a && !b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		internal virtual void Kill() { destroyed = true; }
		/// <summary>
		/// This stub destroys at once, unlike Unity, which keeps the object until the end of the
		/// current frame's update loop.
		/// </summary>
		public static void Destroy(Object obj) { if (obj) obj.Kill(); }
		/// <summary>
		/// Only a GameObject is accepted here; a component throws an invalid cast, while Unity
		/// keeps the component's GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
		/// <summary>
		/// This stub copies components shallowly, so their fields that point into the original's
		/// hierarchy still point there, while Unity remaps such references to the copy; a component
		/// given as original throws here.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool kept, active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// This stub sends no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public void SetActive(bool value) { active = value; }
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		/// <summary>
		/// This stub matches whole names only; Unity's Find also takes a path with slashes.
		/// </summary>
		public static GameObject Find(string name) { return scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		public static GameObject FindGameObjectWithTag(string tag) { return scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
		// Calls the method on each component, public or not, with the value where it takes one.
		public void SendMessage(string methodName, object value = null) {
			bool received = false;
			foreach (Component c in components.ToArray())
				received |= Engine.Call(c, methodName, value);
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		internal override void Kill() {
			base.Kill();
			scene.Remove(this);
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Kill();
			foreach (Component c in components)
				c.destroyed = true;
			if (transform.parent)
				transform.parent.children.Remove(transform);
		}
		internal GameObject Copy(Transform parent) {
			GameObject g = new GameObject(name) { tag = tag, active = active };
			g.transform.parentT = parent;
			parent?.children.Add(g.transform);
			g.transform.localPosition = transform.localPosition;
			g.transform.localRotation = transform.localRotation;
			g.transform.localScale = transform.localScale;
			foreach (Component c in components.Where(c => !(c is Transform))) {
				Component k = c.Clone();
				k.gameObject = g;
				if (k is MonoBehaviour m)
					m.started = false;
				g.components.Add(k);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy(g.transform);
			return g;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		internal Component Clone() { return (Component)MemberwiseClone(); }
		internal override void Kill() { base.Kill(); gameObject.components.Remove(this); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public Coroutine StartCoroutine(IEnumerator routine) { return new Coroutine(this, routine); }
		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Transform : Component {
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		// Setting the parent keeps the world position and rotation.
		public Transform parent {
			get { return parentT; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				parentT?.children.Remove(this);
				parentT = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}
		internal Vector3 lossyScale { get { return parent ? Vector3.Scale(parent.lossyScale, localScale) : localScale; } }
		public Vector3 position {
			get { return parent ? parent.TransformPoint(localPosition) : localPosition; }
			set { localPosition = parent ? parent.InverseTransformPoint(value) : value; }
		}
		public Quaternion rotation {
			get { return parent ? parent.rotation * localRotation : localRotation; }
			set { localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		Vector3 InverseTransformPoint(Vector3 p) {
			Vector3 s = lossyScale;
			Vector3 local = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(local.x / s.x, local.y / s.y, local.z / s.z);
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }
		public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
	}

	public sealed class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// Runs at once up to its first yield; then, after the updates of a later frame: `null` waits one frame,
	// WaitForSeconds until that much game time has passed. It ends with its behaviour.
	public sealed class Coroutine {
		MonoBehaviour owner;
		IEnumerator routine;
		int frame;
		float until;
		internal Coroutine(MonoBehaviour owner, IEnumerator routine) {
			this.owner = owner;
			this.routine = routine;
			Engine.coroutines.Add(this);
			Step();
		}
		internal void Resume() {
			if (!owner)
				Engine.coroutines.Remove(this);
			else if (Engine.frame > frame && Time.time >= until)
				Step();
		}
		void Step() {
			frame = Engine.frame;
			if (!routine.MoveNext())
				Engine.coroutines.Remove(this);
			else
				until = routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}
	}

	// The engine's own part: the frame loop, and a clean slate between the host's runs.
	public static class Engine {
		internal static int frame;
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		// Start once for each behaviour before its first update, FixedUpdate, Update, then the coroutines.
		// As in the engine, a frame may run no physics step (FixedUpdate) or several: the host says how many.
		public static void Frame(float seconds = 0.02f, int physicsSteps = 1) {
			Application.LoadPending();
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Live().Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start", null);
			}
			for (int step = 0; step < physicsSteps; step++)
				foreach (MonoBehaviour b in Live().Where(b => b.started))
					Call(b, "FixedUpdate", null);
			foreach (MonoBehaviour b in Live().Where(b => b.started))
				Call(b, "Update", null);
			foreach (Coroutine c in coroutines.ToArray())
				c.Resume();
		}
		static List<MonoBehaviour> Live() {
			return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}
		// A prefab is an asset, not a part of the level: Instantiate copies it into the level.
		public static GameObject Prefab(GameObject asset) {
			GameObject.scene.Remove(asset);
			foreach (Transform child in asset.transform.children)
				Prefab(child.gameObject);
			return asset;
		}
		public static void Reset() {
			foreach (GameObject g in GameObject.scene.ToArray())
				g.Kill();
			coroutines.Clear();
			PlayerPrefs.values.Clear();
			Input.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			Application.loadedLevel = 0;
			Application.pending = -1;
			Application.buildLevel = null;
		}
		internal static bool Call(Component c, string name, object value) {
			if (!c)
				return false;
			MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.Where(x => x.Name == name && x.GetParameters().Length <= 1)
				.OrderBy(x => x.GetParameters().Length == (value == null ? 0 : 1) ? 0 : 1).FirstOrDefault();
			if (m == null)
				return false;
			object result;
			try {
				result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			if (result is IEnumerator routine)
				((MonoBehaviour)c).StartCoroutine(routine);
			return true;
		}
	}
}

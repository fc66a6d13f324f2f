// Stand-in for the Unity engine (plain, not Unity's code): objects, game objects, components and
// transforms. The life cycle that drives them (Awake, Start, Update, coroutines, destruction at
// the end of a frame) runs in Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		private string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// An object tests false once it has been destroyed, as a missing one does.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool aGone = !a, bGone = !b;
			if (aGone || bGone) return aGone && bGone;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		// Takes effect at the end of the frame; Destroy(null) does nothing.
		public static void Destroy(Object o)
		{
			if (o) Host.doomed.Add(o);
		}

		public static void DontDestroyOnLoad(Object o)
		{
			// A child is not refused here: the flag goes on its root, whereas Unity keeps only
			// root objects and warns for others.
			GameObject g = o as GameObject ?? ((Component)o).gameObject;
			while (g.transform.parent != null) g = g.transform.parent.gameObject;
			g.dontDestroyOnLoad = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			return Host.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, since a Component gives an
			// InvalidCastException, and the rotation is ignored; Unity copies either and applies
			// the rotation.
			GameObject copy = ((GameObject)original).CloneUnder(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool dontDestroyOnLoad;
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			if (value) Host.Awaken(this);
		}

		public static GameObject Find(string name)
		{
			// The whole name is compared, so a path such as "Parent/Child" finds nothing, unlike
			// Unity's Find.
			return Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found && !c.destroyed) return found;
			return default(T);
		}

		internal Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(string className)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
				.First(t => t.Name == className && typeof(Component).IsAssignableFrom(t));
			return AddComponent(type);
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null) AddComponent(required.type);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			Host.Awaken(this);
			return c;
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		// Calls the method of that name, private ones too, on the object's scripts; a method that
		// takes one parameter gets the value.
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy) return;
			if (!Host.Send(this, methodName, value))
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name + "!");
		}

		internal GameObject CloneUnder(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.localEulerAngles = transform.localEulerAngles;
			foreach (Component c in components.Where(c => !(c is Transform)))
				copy.components.Add(c.CopyFor(copy));
			foreach (Transform child in transform.children.ToList())
				child.gameObject.CloneUnder(copy.transform);
			Host.Awaken(copy);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }

		internal virtual Component CopyFor(GameObject owner)
		{
			// This is a shallow copy, so arrays and lists in fields are shared with the original,
			// whereas Unity's Instantiate gives the copy its own.
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// Runs at once up to the first yield, then on the simulated clock after each frame's
		// Update: null waits a frame, WaitForSeconds its time. It ends with its object.
		public void StartCoroutine(IEnumerator routine)
		{
			Host.Routine r = new Host.Routine { owner = this, steps = routine };
			Host.routines.Add(r);
			Host.Advance(r);
		}

		internal override Component CopyFor(GameObject owner)
		{
			MonoBehaviour c = (MonoBehaviour)base.CopyFor(owner);
			c.awoken = c.started = false;
			return c;
		}
	}

	/// <summary>
	/// Position, scale and rotation about z, each relative to the parent; children move, scale
	/// and turn with it.
	/// </summary>
	public class Transform : Component
	{
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 localEulerAngles { get; set; }

		// Setting the parent keeps the world position.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				// Only the world position is kept, and localScale and localEulerAngles stay as
				// they were, whereas Unity also keeps the world rotation and scale.
				position = world;
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		internal Vector3 lossyScale
		{
			get
			{
				Vector3 s = localScale;
				if (parentTransform == null) return s;
				Vector3 p = parentTransform.lossyScale;
				return new Vector3(s.x * p.x, s.y * p.y, s.z * p.z);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public void Rotate(Vector3 eulerAngles) { localEulerAngles = localEulerAngles + eulerAngles; }

		/// <summary>
		/// Moves along world axes, whereas Unity's Translate by default moves along the object's
		/// own rotated axes.
		/// </summary>
		public void Translate(Vector3 translation) { position = position + translation; }

		internal Vector3 TransformPoint(Vector3 p)
		{
			// Only rotation about z is applied here, whereas Unity also turns points by the x and
			// y angles.
			double a = localEulerAngles.z * Math.PI / 180;
			float sx = p.x * localScale.x, sy = p.y * localScale.y;
			Vector3 local = localPosition + new Vector3((float)(sx * Math.Cos(a) - sy * Math.Sin(a)),
				(float)(sx * Math.Sin(a) + sy * Math.Cos(a)), p.z * localScale.z);
			return parentTransform == null ? local : parentTransform.TransformPoint(local);
		}

		internal Vector3 InverseTransformPoint(Vector3 world)
		{
			Vector3 d = (parentTransform == null ? world : parentTransform.InverseTransformPoint(world)) - localPosition;
			double a = -localEulerAngles.z * Math.PI / 180;
			float rx = (float)(d.x * Math.Cos(a) - d.y * Math.Sin(a)), ry = (float)(d.x * Math.Sin(a) + d.y * Math.Cos(a));
			return new Vector3(Divide(rx, localScale.x), Divide(ry, localScale.y), Divide(d.z, localScale.z));
		}

		private static float Divide(float value, float scale) { return scale == 0 ? 0 : value / scale; }
	}
}

// Plain stand-in for Unity's engine API, not Unity itself: scene objects, components and
// transforms, with only the members that the scripts, the example and the tests call.
// Host.cs plays the engine's part of running them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (obj != null) Host.pending.Add(obj);
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = original.Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public bool activeSelf => active;
		internal bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Before the host's first Frame this only sets the flag, and OnEnable or OnDisable wait
		/// for that Frame's refresh; Unity calls them at once.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			if (Host.running)
				foreach (Transform t in transform.Tree().ToArray()) Host.Refresh(t.gameObject);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		// Delivers what Unity's physics, mouse and window would, to the scripts of an active object.
		public void SendMessage(string methodName, object value = null)
		{
			if (activeInHierarchy)
				foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray()) Host.Call(script, methodName, value);
		}

		/// <summary>
		/// A tag that is not defined gives an empty array here, and null from
		/// FindGameObjectWithTag, unlike Unity, which throws for it.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();

		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, active = active };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Skip(1)) copy.components.Add(component.CopyTo(copy));
			foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool live, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		// Itself first, then its children depth first, passing over inactive objects.
		public T GetComponentInChildren<T>() => InChildren().OfType<T>().FirstOrDefault();

		public Component[] GetComponentsInChildren(Type type) => InChildren().Where(type.IsInstanceOfType).ToArray();

		IEnumerable<Component> InChildren() => transform.Tree().Where(t => t.gameObject.activeInHierarchy).SelectMany(t => t.gameObject.components);

		internal Component CopyTo(GameObject owner)
		{
			// The shallow copy leaves reference fields pointing at the original's objects; Unity's
			// Instantiate points references inside the copied hierarchy at the copies.
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			copy.live = copy.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
	}

	// Parents' rotation and scale are left out: a child only moves with its parent.
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation;
		public Vector3 localScale = Vector3.one;

		// Keeps the world position.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation
		{
			get { return localRotation; }
			set { localRotation = value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation.eulerAngles = value; }
		}

		public Vector3 eulerAngles
		{
			get { return localEulerAngles; }
			set { localEulerAngles = value; }
		}

		/// <summary>
		/// worldUp is ignored and the result has no roll; Unity turns the up axis toward worldUp.
		/// </summary>
		public void LookAt(Transform target, Vector3 worldUp) => rotation = Quaternion.LookRotation(target.position - position);

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

		internal IEnumerable<Transform> Tree() => new[] { this }.Concat(children.SelectMany(child => child.Tree()));
	}
}

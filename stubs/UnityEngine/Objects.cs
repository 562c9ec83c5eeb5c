// Stand-in for the Unity engine: objects, components, the transform hierarchy and MonoBehaviour.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Copies a GameObject (a prefab or a scene object) with its children and components, names
		/// the copy NAME(Clone), adds it to the scene and wakes it.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			return Scene.Instantiate((GameObject)original, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Scene.Instantiate((GameObject)original, position);
		}

		/// <summary>
		/// Removes the object at the end of the frame; does nothing for null.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Scene.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Scene.kept.Add(((GameObject)target).transform.Root().gameObject);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		public string tag = "Untagged";

		public Transform transform { get; private set; }

		/// <summary>
		/// A new object enters the active scene, as in Unity.
		/// </summary>
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			if (inScene) Scene.roots.Add(this);
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		/// <summary>
		/// Adds a component; in the scene it wakes at once, except while a scene is being built, when
		/// every object wakes once the scene is whole.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			Attach(component);
			if (!Scene.building && Scene.roots.Contains(transform.Root().gameObject)) {
				Scene.Wake(component);
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components) {
				if (component is T) return (T)component;
			}
			return null;
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		/// <summary>
		/// The first object of that name in the active scene, children included.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Scene.Objects()) {
				if (go.name == name) return go;
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Scene.Objects()) {
				if (go.tag == tag) found.Add(go);
			}
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public AudioSource audio { get { return gameObject.audio; } }

		public Renderer renderer { get { return gameObject.renderer; } }

		public Collider2D collider2D { get { return gameObject.collider2D; } }

		/// <summary>
		/// The copy of this component that Instantiate gives the copied object: every field is
		/// copied as it is.
		/// </summary>
		internal virtual Component CopyFor(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	/// <summary>
	/// Position, scale and place in the hierarchy. A child's position follows its parent's.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position; an object without a parent is a root.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				else Scene.roots.Remove(gameObject);
				Link(value);
				if (value == null) Scene.roots.Add(gameObject);
				position = world;
			}
		}

		internal void Link(Transform newParent)
		{
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add(this);
		}

		internal Transform Root()
		{
			return parentTransform == null ? this : parentTransform.Root();
		}

		/// <summary>
		/// The direct child of that name, or null.
		/// </summary>
		public Transform Find(string name)
		{
			foreach (Transform child in children) {
				if (child.name == name) return child;
			}
			return null;
		}
	}

	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time)
		{
			Scene.timers.Add(new Scene.Timer { owner = this, method = methodName, due = Scene.time + time, repeat = -1 });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Scene.timers.Add(new Scene.Timer { owner = this, method = methodName, due = Scene.time + time, repeat = repeatRate });
		}

		/// <summary>
		/// Runs the routine at once up to its first yield; it goes on after its WaitForSeconds, in
		/// scaled time, or on the next frame for anything else.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Scene.Timer timer = new Scene.Timer { owner = this, routine = routine };
			Scene.timers.Add(timer);
			Scene.Resume(timer);
			return new Coroutine();
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine
	{
	}
}

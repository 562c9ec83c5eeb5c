// Stand-in for the Unity engine: the active scene, the frame loop, timers and coroutines, and the
// few members that the player uses to do the Unity player's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	/// <summary>
	/// What the Unity player does: scenes, frames, keys, the mouse and messages to every script.
	/// </summary>
	public static class Engine
	{
		public const float FRAME = 1f / 60f;
		/// <summary>
		/// Set by Application.Quit.
		/// </summary>
		public static bool quit;

		/// <summary>
		/// Application.LoadLevel(name) builds the scene with this: every object made in it joins
		/// the scene, and all of them wake once it is whole.
		/// </summary>
		public static void RegisterScene(string name, Action build)
		{
			Scene.builders[name] = build;
		}

		/// <summary>
		/// An object kept outside every scene, for Instantiate to copy.
		/// </summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		public static void PressKey(string name)
		{
			Input.pressed.Add(name);
		}

		/// <summary>
		/// Sends a mouse message (OnMouseDown, OnMouseDrag, OnMouseUp) to the object's scripts, only
		/// where it has an enabled Collider2D; false where it has none.
		/// </summary>
		public static bool Mouse(GameObject target, string message)
		{
			Collider2D collider = target.collider2D;
			if (collider == null || !collider.enabled) return false;
			foreach (Component component in target.components.ToArray()) Scene.Send(component, message, null);
			return true;
		}

		/// <summary>
		/// Sends the message, such as OnApplicationFocus, to every script in the scene.
		/// </summary>
		public static void Broadcast(string message, object argument)
		{
			foreach (MonoBehaviour behaviour in Scene.Behaviours()) Scene.Send(behaviour, message, argument);
		}

		/// <summary>
		/// Every object in the active scene, children after their parent.
		/// </summary>
		public static List<GameObject> Objects()
		{
			return Scene.Objects();
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FRAME);
			for (int i = 0; i < frames && !quit; i++) Step();
		}

		/// <summary>
		/// One frame: Start for new scripts, FixedUpdate every 0.02 s of scaled time, Update, due
		/// invokes and coroutines, OnBecameInvisible, then destroys and a pending scene load.
		/// </summary>
		public static void Step()
		{
			Input.down.Clear();
			Input.down.UnionWith(Input.pressed);
			Input.pressed.Clear();
			float scaled = FRAME * Time.timeScale;
			Scene.time += scaled;
			Scene.frame++;
			Time.deltaTime = scaled;
			while (Scene.unstarted.Count > 0) {
				MonoBehaviour behaviour = Scene.unstarted[0];
				Scene.unstarted.RemoveAt(0);
				Scene.Send(behaviour, "Start", null);
			}
			Scene.fixedTime += scaled;
			while (Scene.fixedTime >= Time.fixedDeltaTime - 1e-6) {
				Scene.fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (MonoBehaviour behaviour in Scene.Behaviours()) Scene.Send(behaviour, "FixedUpdate", null);
				Time.deltaTime = scaled;
			}
			foreach (MonoBehaviour behaviour in Scene.Behaviours()) Scene.Send(behaviour, "Update", null);
			Scene.RunTimers();
			Scene.CheckVisibility();
			Input.down.Clear();
			Scene.EndOfFrame();
		}
	}

	internal static class Scene
	{
		internal class Timer
		{
			internal MonoBehaviour owner;
			internal string method;
			internal IEnumerator routine;
			internal double due;
			internal double repeat;
			internal int waitsForFrame = -1;

			internal bool Ready()
			{
				return waitsForFrame >= 0 ? waitsForFrame < frame : due <= time + 1e-6;
			}
		}

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<MonoBehaviour> unstarted = new List<MonoBehaviour>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static string pendingLevel;
		internal static bool building;
		internal static double time;
		internal static double fixedTime;
		internal static int frame;

		internal static List<GameObject> Objects()
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject root in roots.ToArray()) Collect(root.transform, found);
			return found;
		}

		static void Collect(Transform transform, List<GameObject> found)
		{
			found.Add(transform.gameObject);
			foreach (Transform child in transform.children) Collect(child, found);
		}

		/// <summary>
		/// The scene's scripts that have had their Start.
		/// </summary>
		internal static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in Objects()) {
				foreach (Component component in go.components) {
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (behaviour != null && !unstarted.Contains(behaviour)) found.Add(behaviour);
				}
			}
			return found;
		}

		/// <summary>
		/// Calls the script's method of that name, private ones too, if it has one.
		/// </summary>
		internal static void Send(Component target, string message, object argument)
		{
			if (target.gameObject.destroyed) return;
			MethodInfo method;
			(Type, string) key = (target.GetType(), message);
			if (!methods.TryGetValue(key, out method)) {
				method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = method;
			}
			if (method == null) return;
			try {
				method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void Wake(Component component)
		{
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour == null) return;
			Send(behaviour, "Awake", null);
			if (!behaviour.gameObject.destroyed) unstarted.Add(behaviour);
		}

		static List<Component> ComponentsOf(GameObject go)
		{
			List<GameObject> all = new List<GameObject>();
			Collect(go.transform, all);
			List<Component> found = new List<Component>();
			foreach (GameObject each in all) found.AddRange(each.components);
			return found;
		}

		internal static GameObject Instantiate(GameObject original, Vector3? position)
		{
			GameObject copy = Copy(original, null);
			copy.name = original.name + "(Clone)";
			if (position.HasValue) copy.transform.localPosition = position.Value;
			roots.Add(copy);
			if (!building) {
				foreach (Component component in ComponentsOf(copy)) Wake(component);
			}
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name, false);
			copy.tag = original.tag;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.Link(parent);
			foreach (Component component in original.components) {
				if (!(component is Transform)) copy.Attach(component.CopyFor(copy));
			}
			foreach (Transform child in original.transform.children) Copy(child.gameObject, copy.transform);
			return copy;
		}

		internal static void RunTimers()
		{
			while (true) {
				Timer next = null;
				foreach (Timer timer in timers) {
					if (timer.Ready() && (next == null || timer.due < next.due)) next = timer;
				}
				if (next == null) return;
				if (next.routine != null) {
					Resume(next);
				}
				else {
					if (next.repeat > 0) next.due += next.repeat;
					else timers.Remove(next);
					Send(next.owner, next.method, null);
				}
			}
		}

		internal static void Resume(Timer timer)
		{
			if (!timer.routine.MoveNext()) {
				timers.Remove(timer);
				return;
			}
			WaitForSeconds wait = timer.routine.Current as WaitForSeconds;
			timer.due = wait == null ? time : time + wait.seconds;
			timer.waitsForFrame = wait == null ? frame : -1;
		}

		/// <summary>
		/// OnBecameInvisible goes to the object of an enabled renderer that was in the main camera's
		/// view and has left it entirely.
		/// </summary>
		internal static void CheckVisibility()
		{
			Camera camera = Camera.main;
			if (camera == null) return;
			foreach (GameObject go in Objects()) {
				Renderer renderer = go.renderer;
				if (renderer == null) continue;
				bool visible = renderer.enabled && camera.Sees(renderer.bounds);
				if (renderer.wasVisible && !visible && renderer.enabled) {
					foreach (Component component in go.components.ToArray()) Send(component, "OnBecameInvisible", null);
				}
				renderer.wasVisible = visible;
			}
		}

		internal static void EndOfFrame()
		{
			foreach (Object obj in destroyQueue.ToArray()) DestroyNow(obj);
			destroyQueue.Clear();
			if (pendingLevel != null) Load(pendingLevel);
		}

		static void DestroyNow(Object obj)
		{
			GameObject go = (GameObject)obj;
			if (go.destroyed) return;
			if (go.transform.parent == null) roots.Remove(go);
			else go.transform.parent.children.Remove(go.transform);
			kept.Remove(go);
			foreach (Component component in ComponentsOf(go)) {
				component.gameObject.destroyed = true;
				unstarted.Remove(component as MonoBehaviour);
				timers.RemoveAll(timer => timer.owner == component);
			}
		}

		static void Load(string name)
		{
			Action build;
			if (!builders.TryGetValue(name, out build)) throw new InvalidOperationException("no scene named " + name);
			foreach (GameObject root in roots.ToArray()) {
				if (!kept.Contains(root)) DestroyNow(root);
			}
			building = true;
			try {
				build();
			}
			finally {
				building = false;
			}
			pendingLevel = null;
			Application.loadedLevelName = name;
			Console.WriteLine("[scene] " + name);
			List<Component> woken = new List<Component>();
			foreach (GameObject root in roots.ToArray()) {
				if (!kept.Contains(root)) woken.AddRange(ComponentsOf(root));
			}
			foreach (Component component in woken) Wake(component);
		}
	}
}

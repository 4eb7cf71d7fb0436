// Stand-in for the game engine's player loop and scene manager (not the engine). The host registers
// a builder for each scene of its build list, loads one and runs frames; the scripts reach it
// through Object, MonoBehaviour and Application. Private script callbacks are called by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator body;
			public GameObject doomed;
			public double due;
			public int frame;
		}

		static readonly List<GameObject> scene = new List<GameObject> ();
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action> ();
		static readonly Dictionary<string, int> indices = new Dictionary<string, int> ();
		static readonly List<Timer> invokes = new List<Timer> ();
		static readonly List<Timer> routines = new List<Timer> ();
		static readonly List<Timer> destroys = new List<Timer> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static double clock;
		static int frameCount;
		static bool building;
		internal static int pendingLoad = -1;

		// Length of one frame in seconds, picked by the host.
		public static float frameLength = 1 / 60f;

		public static void Register (int index, string name, Action build)
		{
			builders [index] = build;
			indices [name] = index;
		}

		internal static int IndexOf (string name)
		{
			int index;
			return indices.TryGetValue (name, out index) ? index : -1;
		}

		// Destroys every scene object and builds the scene at that index, then wakes it.
		public static void LoadScene (int index)
		{
			ClearScene ();
			Application.loadedLevel = index;
			building = true;
			try {
				builders [index] ();
			} finally {
				building = false;
			}
			foreach (GameObject go in scene.ToArray ())
				if (go.transform.parent == null)
					Wake (go);
		}

		// For the host: takes a built object and its children out of the scene, as a prefab.
		public static void MakePrefab (GameObject root)
		{
			root.prefab = true;
			scene.Remove (root);
			for (int i = 0; i < root.transform.childCount; i++)
				MakePrefab (root.transform.GetChild (i).gameObject);
		}

		// Clears the scene, the preferences and the global settings, as a new process has them.
		public static void Reset ()
		{
			ClearScene ();
			pendingLoad = -1;
			PlayerPrefs.DeleteAll ();
			Time.timeScale = 1;
			AudioListener.pause = false;
			Application.platform = RuntimePlatform.LinuxPlayer;
		}

		static void ClearScene ()
		{
			foreach (GameObject go in scene.ToArray ())
				Kill (go);
			invokes.Clear ();
			routines.Clear ();
			destroys.Clear ();
		}

		public static IEnumerable<GameObject> Active ()
		{
			foreach (GameObject go in scene.ToArray ())
				if (!go.destroyed && go.activeInHierarchy)
					yield return go;
		}

		// Runs frames for that many seconds of the host's clock.
		public static void Run (float seconds)
		{
			for (float t = 0; t < seconds; t += frameLength)
				Frame ();
		}

		// A load asked for between frames, as by the host's button press, belongs to the frame
		// before and is done first.
		public static void Frame ()
		{
			LoadPending ();
			frameCount++;
			Time.deltaTime = frameLength * Time.timeScale;
			clock += Time.deltaTime;
			List<MonoBehaviour> live = new List<MonoBehaviour> ();
			foreach (GameObject go in scene)
				foreach (Component c in go.components)
					if (c is MonoBehaviour)
						live.Add ((MonoBehaviour)c);
			foreach (MonoBehaviour b in live)
				if (!b.started && Runs (b)) {
					b.started = true;
					Call (b, "Start");
				}
			foreach (MonoBehaviour b in live)
				if (b.started && Runs (b))
					Call (b, "Update");
			foreach (Timer t in Due (invokes, false))
				Call (t.owner, t.method);
			foreach (Timer t in Due (routines, true))
				Step (t);
			foreach (MonoBehaviour b in live)
				if (b.started && Runs (b))
					Call (b, "LateUpdate");
			foreach (Timer t in Due (destroys, false))
				Kill (t.doomed);
			LoadPending ();
		}

		static void LoadPending ()
		{
			if (pendingLoad >= 0) {
				int index = pendingLoad;
				pendingLoad = -1;
				LoadScene (index);
			}
		}

		static bool Runs (MonoBehaviour b)
		{
			return b && b.enabled && b.gameObject.activeInHierarchy;
		}

		// Takes out the timers that are due; those of destroyed owners are dropped.
		static List<Timer> Due (List<Timer> timers, bool nextFrame)
		{
			List<Timer> due = new List<Timer> ();
			timers.RemoveAll (delegate (Timer t) {
				if (t.owner != null && !t.owner)
					return true;
				if (clock < t.due || (nextFrame && t.frame >= frameCount))
					return false;
				due.Add (t);
				return true;
			});
			return due;
		}

		internal static void Register (GameObject go)
		{
			scene.Add (go);
		}

		internal static void AddInvoke (MonoBehaviour owner, string method, float time)
		{
			invokes.Add (new Timer { owner = owner, method = method, due = clock + time });
		}

		internal static void DestroyLater (GameObject go, float t)
		{
			destroys.Add (new Timer { doomed = go, due = clock + t });
		}

		// Runs the body up to its first yield at once, then waits for what it yields.
		internal static void StartRoutine (MonoBehaviour owner, IEnumerator body)
		{
			Step (new Timer { owner = owner, body = body });
		}

		static void Step (Timer routine)
		{
			try {
				if (!routine.body.MoveNext ())
					return;
			} catch (Exception e) {
				Log (e);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.due = wait == null ? clock : clock + wait.seconds;
			routine.frame = frameCount;
			routines.Add (routine);
		}

		internal static void StopInactiveRoutines ()
		{
			routines.RemoveAll (t => !t.owner.gameObject.activeInHierarchy);
		}

		internal static void Wake (GameObject go)
		{
			if (building || go.prefab || go.destroyed || !go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray ()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.awoken) {
					b.awoken = true;
					Call (b, "Awake");
				}
			}
			for (int i = 0; i < go.transform.childCount; i++)
				Wake (go.transform.GetChild (i).gameObject);
		}

		static void Kill (GameObject go)
		{
			if (go.destroyed)
				return;
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			scene.Remove (go);
			for (int i = 0; i < go.transform.childCount; i++)
				Kill (go.transform.GetChild (i).gameObject);
		}

		// Calls a script's method by name, private or public, as the engine does; an exception is
		// logged and the caller goes on. False when the script has no such method.
		internal static bool Call (Component target, string name, object arg = null)
		{
			string key = target.GetType ().FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue (key, out method)) {
				foreach (MethodInfo m in target.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (m.Name == name && m.GetParameters ().Length <= 1)
						method = m;
				methods [key] = method;
			}
			if (method == null)
				return false;
			try {
				method.Invoke (target, method.GetParameters ().Length == 0 ? null : new object[] { arg });
			} catch (TargetInvocationException e) {
				Log (e.InnerException);
			}
			return true;
		}

		static void Log (Exception e)
		{
			string trace = e.StackTrace ?? "";
			int end = trace.IndexOf ('\n');
			Debug.Log (e.GetType ().Name + ": " + e.Message + (end < 0 ? trace : trace.Substring (0, end)));
		}

		// Copies the object with its children and components; the copy's public fields that point
		// into the original's hierarchy point into the copy's.
		internal static GameObject Clone (GameObject original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject copy = Copy (original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform))
					foreach (FieldInfo f in pair.Key.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public))
						f.SetValue (pair.Value, Remap (f.GetValue (pair.Key), map));
			Wake (copy);
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject (original.name);
			copy.tag = original.tag;
			copy.active = original.active;
			copy.transform.SetParent (parent);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			map [original] = copy;
			map [original.transform] = copy.transform;
			foreach (Component c in original.components)
				if (!(c is Transform)) {
					Component added = (Component)Activator.CreateInstance (c.GetType ());
					added.gameObject = copy;
					copy.components.Add (added);
					map [c] = added;
				}
			for (int i = 0; i < original.transform.childCount; i++)
				Copy (original.transform.GetChild (i).gameObject, copy.transform, map);
			return copy;
		}

		static object Remap (object value, Dictionary<Object, Object> map)
		{
			Object obj = value as Object;
			Object mapped;
			if (obj != null)
				return map.TryGetValue (obj, out mapped) ? mapped : obj;
			Array array = value as Array;
			if (array == null || !typeof (Object).IsAssignableFrom (array.GetType ().GetElementType ()))
				return value;
			Array result = (Array)array.Clone ();
			for (int i = 0; i < result.Length; i++)
				result.SetValue (Remap (result.GetValue (i), map), i);
			return result;
		}
	}
}

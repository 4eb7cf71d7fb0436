// Stand-in for the game engine's object model (not the engine): Object, GameObject, Component,
// Behaviour, MonoBehaviour and Transform, with only the members that the scripts call and the few
// that a host needs to build a scene. Frames, scenes and timers are in Engine.cs.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// False for null and for destroyed objects, as `if (obj)` is in the engine.
		public static implicit operator bool (Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be passed here: a component throws InvalidCastException on the
			// cast. The engine instead clones the component's whole object and returns the copy's
			// component.
			return Engine.Clone ((GameObject)original, position, rotation);
		}

		public static void Destroy (Object obj)
		{
			Destroy (obj, 0);
		}

		public static void Destroy (Object obj, float t)
		{
			// A component throws InvalidCastException here. The engine instead removes just that
			// component from its object.
			Engine.DestroyLater ((GameObject)obj, t);
		}

		public static T FindObjectOfType<T> () where T : Component
		{
			foreach (GameObject go in Engine.Active ()) {
				T found = go.GetComponent<T> ();
				if (found)
					return found;
			}
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal bool prefab;
		internal readonly List<Component> components = new List<Component> ();

		public Transform transform { get; private set; }

		// A new object belongs to the loaded scene; Engine.MakePrefab takes it out.
		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Register (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
			if (value)
				Engine.Wake (this);
			else
				Engine.StopInactiveRoutines ();
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public void SendMessage (string methodName, SendMessageOptions options)
		{
			SendMessage (methodName, null, options);
		}

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray ())
				received |= c is MonoBehaviour && Engine.Call (c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name)
		{
			foreach (GameObject go in Engine.Active ())
				if (go.name == name)
					return go;
			return null;
		}

		public static GameObject FindWithTag (string tag)
		{
			// A tag that is not defined gives null in this stub, unlike the engine, which throws.
			foreach (GameObject go in Engine.Active ())
				if (go.tag == tag)
					return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return FindWithTag (tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			List<GameObject> found = new List<GameObject> ();
			foreach (GameObject go in Engine.Active ())
				if (go.tag == tag)
					found.Add (go);
			return found.ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		// Searches this object, then its active children, depth first.
		public T GetComponentInChildren<T> () where T : Component
		{
			if (!gameObject.activeInHierarchy)
				return null;
			T found = GetComponent<T> ();
			for (int i = 0; found == null && i < transform.childCount; i++)
				found = transform.GetChild (i).GetComponentInChildren<T> ();
			return found;
		}

		public bool CompareTag (string tag)
		{
			return gameObject.tag == tag;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field in this stub: setting it calls no OnEnable or OnDisable, as the engine
		/// does for behaviours.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartRoutine (this, routine);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.AddInvoke (this, methodName, time);
		}
	}

	// Keeps its place relative to its parent, so children move with it.
	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;

		public Transform parent { get { return parentTransform; } }

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : parentTransform.rotation.Inverse () * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : parentTransform.rotation.Inverse () * value; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		// For the host: parents this transform, keeping its place in the world.
		public void SetParent (Transform newParent)
		{
			Vector3 p = position;
			Quaternion r = rotation;
			if (parentTransform != null)
				parentTransform.children.Remove (this);
			parentTransform = newParent;
			if (newParent != null)
				newParent.children.Add (this);
			position = p;
			rotation = r;
		}

		public void DetachChildren ()
		{
			foreach (Transform child in children.ToArray ())
				child.SetParent (null);
		}

		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Rotate (Vector3 axis, float angle)
		{
			rotation = rotation * Quaternion.AngleAxis (angle, axis);
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis (angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public void LookAt (Transform target)
		{
			rotation = Quaternion.LookRotation (target.position - position);
		}
	}
}

// Stand-in for Unity's object model (Object, GameObject, Component, Transform, MonoBehaviour,
// coroutines, Collision): only what the game's scripts, iTween and Drag call, run by the plain
// host loop in Engine.cs. Not Unity itself.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// Removes a component from its object; the game only destroys components (a Drag).
		public static void Destroy (Object obj)
		{
			Component component = obj as Component;
			if (component == null || component.destroyed)
				return;
			component.destroyed = true;
			component.gameObject.components.Remove (component);
			Engine.StopCoroutines (c => c.owner == component);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T> () where T : Component, new() { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine (string methodName)
		{
			object routine = Engine.Invoke (this, methodName, null, false);
			if (routine == Engine.NoMethod)
				Engine.Print ("error: coroutine " + methodName + " not found on " + GetType ().Name);
			return routine is IEnumerator ? StartCoroutine ((IEnumerator) routine) : null;
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy) {
				Engine.Print ("error: coroutine not started, " + name + " is inactive");
				return null;
			}
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add (coroutine);
			Engine.Step (coroutine);
			return coroutine;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal bool done;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = Attach (new Transform ());
			Engine.objects.Add (this);
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// Deactivating ends the coroutines of the scripts on this object and its children, as in Unity.
		public void SetActive (bool value)
		{
			active = value;
			if (!value)
				Engine.StopCoroutines (c => c.owner.transform.IsUnder (transform));
		}

		// Engine components (SpriteRenderer, AudioSource, ...) are made on first use, as every scene
		// object is a blank placeholder; a script (MonoBehaviour) is returned only once added.
		public T GetComponent<T> () where T : Component, new()
		{
			T found = Peek<T> ();
			if (found != null || typeof (MonoBehaviour).IsAssignableFrom (typeof (T)))
				return found;
			return AddComponent<T> ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return Attach (new T ());
		}

		// Calls the named method, public or not, on each script of an active object; an IEnumerator
		// method starts as a coroutine.
		public void SendMessage (string methodName, object value = null)
		{
			if (!activeInHierarchy)
				return;
			bool received = false;
			foreach (MonoBehaviour script in Scripts ())
				received |= Engine.Invoke (script, methodName, value, true) != Engine.NoMethod;
			if (!received)
				Engine.Print ("error: SendMessage " + methodName + " has no receiver on " + name);
		}

		// An inactive object is not found, as in Unity; a name the scene lacks gets a blank object.
		public static GameObject Find (string name)
		{
			GameObject found = Engine.FindAny (name);
			return found == null ? new GameObject (name) : found.activeInHierarchy ? found : null;
		}

		// Host hook: the first component of type T, without making one.
		internal T Peek<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T) c;
			return null;
		}

		internal List<MonoBehaviour> Scripts ()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (Component c in components)
				if (c is MonoBehaviour)
					scripts.Add ((MonoBehaviour) c);
			return scripts;
		}

		internal T Attach<T> (T component) where T : Component
		{
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour)
				Engine.scripts.Add (component as MonoBehaviour);
			return component;
		}
	}

	// Positions add up along the parents; the parents' rotation and scale are left out.
	public class Transform : Component
	{
		Transform parentTransform;

		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Setting the parent keeps the world position, so the child then moves with its parent.
		public Transform parent {
			get { return parentTransform; }
			set { Vector3 world = position; parentTransform = value; position = world; }
		}

		internal bool IsUnder (Transform other)
		{
			for (Transform t = this; t != null; t = t.parentTransform)
				if (t == other)
					return true;
			return false;
		}
	}
}

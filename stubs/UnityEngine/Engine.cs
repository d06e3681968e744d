// Stand-in for the Unity engine's player loop: not Unity, which can't be had here, but a plain
// host that runs the game's scripts on simulated frames over blank placeholder scenes, and prints
// what a player would see or hear (scenes, sounds, particles, logs, ads). The example program and
// the tests drive it through the public hooks below.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 30f;

		public static TextWriter Out = Console.Out;
		public static double Now { get; private set; }
		public static string SceneName { get; private set; }
		// The scripts the scene table put into the loaded scene, in the table's order.
		public static List<MonoBehaviour> SceneScripts { get; private set; } = new List<MonoBehaviour> ();

		internal static readonly object NoMethod = new object ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static (string name, (string obj, Type script)[] scripts)[] table;
		static long frame;
		static int pending = -1;

		// Starts a new run with this scene table (build order): no scene, time 0, empty PlayerPrefs.
		public static void Setup (params (string name, (string obj, Type script)[] scripts)[] scenes)
		{
			table = scenes;
			frame = 0;
			Now = 0;
			pending = -1;
			PlayerPrefs.values.Clear ();
			Input.mousePosition = new Vector3 ();
			Unload ();
		}

		// Loads a scene at once: each script of the table is added to its object, and each public
		// GameObject field is set to the object named like the field (a blank one if none).
		public static void LoadScene (int index)
		{
			Unload ();
			SceneName = table [index].name;
			Print ("scene " + SceneName);
			foreach (var entry in table [index].scripts) {
				GameObject go = FindAny (entry.obj) ?? new GameObject (entry.obj);
				SceneScripts.Add (go.Attach ((MonoBehaviour) Activator.CreateInstance (entry.script)));
			}
			foreach (MonoBehaviour script in SceneScripts)
				foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance))
					if (field.FieldType == typeof (GameObject))
						field.SetValue (script, FindAny (field.Name) ?? new GameObject (field.Name));
		}

		public static void Run (double seconds)
		{
			for (long n = (long) Math.Round (seconds / FrameTime); n > 0; n--)
				Frame ();
		}

		// One frame: Start of new scripts, Update, due coroutines, then a pending scene load.
		public static void Frame ()
		{
			Now = ++frame * (double) FrameTime;
			List<MonoBehaviour> current = new List<MonoBehaviour> (scripts);
			foreach (MonoBehaviour script in current)
				if (!script.started && Live (script)) {
					script.started = true;
					Invoke (script, "Start", null, true);
				}
			foreach (MonoBehaviour script in current)
				if (script.started && Live (script))
					Invoke (script, "Update", null, true);
			foreach (Coroutine c in new List<Coroutine> (coroutines))
				if (!c.done && Now >= c.resumeAt - 1e-4)
					Step (c);
			coroutines.RemoveAll (c => c.done);
			scripts.RemoveAll (s => s.destroyed);
			if (pending >= 0) {
				int index = pending;
				pending = -1;
				LoadScene (index);
			}
		}

		// Host hook: the object of that name in the loaded scene, active or not; never makes one.
		public static GameObject FindAny (string name)
		{
			GameObject found = null;
			foreach (GameObject go in objects)
				if (go.name == name && (found == null || go.activeInHierarchy && !found.activeInHierarchy))
					found = go;
			return found;
		}

		// Host hook: a contact as physics would report it. Both objects must be active, and neither
		// may carry a disabled BoxCollider; then each one's scripts get OnCollisionEnter.
		public static bool Touch (GameObject a, GameObject b)
		{
			string blocked = Blocked (a) ?? Blocked (b);
			if (blocked != null) {
				Print ("no contact between " + a.name + " and " + b.name + ": " + blocked);
				return false;
			}
			Print ("contact " + a.name + " - " + b.name);
			Collide (a, b);
			Collide (b, a);
			return true;
		}

		public static void Print (string message)
		{
			Out.WriteLine (string.Format (CultureInfo.InvariantCulture, "[{0,6:F2}] {1}", Now, message));
		}

		internal static void RequestLoad (int index)
		{
			if (index < 0 || index >= table.Length)
				Print ("error: scene " + index + " is not in the build");
			else
				pending = index;
		}

		internal static void RequestLoad (string name)
		{
			int index = Array.FindIndex (table, s => s.name == name);
			if (index < 0)
				Print ("error: scene " + name + " is not in the build");
			else
				pending = index;
		}

		// Calls a method, public or not, by name; an exception is printed, as Unity logs it, and the
		// run goes on. With runCoroutine an IEnumerator result starts as a coroutine.
		internal static object Invoke (MonoBehaviour script, string name, object arg, bool runCoroutine)
		{
			MethodInfo method = Method (script.GetType (), name);
			if (method == null)
				return NoMethod;
			object result;
			try {
				result = method.Invoke (script, method.GetParameters ().Length == 1 ? new [] { arg } : null);
			} catch (Exception e) {
				Log (e is TargetInvocationException ? e.InnerException : e, script.GetType ().Name + "." + name);
				return null;
			}
			return runCoroutine && result is IEnumerator ? script.StartCoroutine ((IEnumerator) result) : result;
		}

		internal static void Step (Coroutine c)
		{
			if (!Live (c.owner)) {
				c.done = true;
				return;
			}
			try {
				if (!c.routine.MoveNext ()) {
					c.done = true;
					return;
				}
			} catch (Exception e) {
				c.done = true;
				string routine = c.routine.GetType ().Name;
				Log (e, c.owner.GetType ().Name + "." + routine.Substring (1, Math.Max (0, routine.IndexOf ('>') - 1)));
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = Now + (wait != null ? wait.seconds : FrameTime / 2);
		}

		internal static void StopCoroutines (Predicate<Coroutine> which)
		{
			foreach (Coroutine c in coroutines)
				if (which (c))
					c.done = true;
		}

		static void Unload ()
		{
			StopCoroutines (c => true);
			objects.Clear ();
			scripts.Clear ();
			coroutines.Clear ();
			SceneScripts = new List<MonoBehaviour> ();
			Camera.main = new Camera ();
		}

		static bool Live (MonoBehaviour script)
		{
			return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
		}

		static string Blocked (GameObject go)
		{
			if (!go.activeInHierarchy)
				return go.name + " is inactive";
			foreach (Component c in go.components)
				if (c is BoxCollider && !((BoxCollider) c).enabled)
					return go.name + "'s collider is off";
			return null;
		}

		static void Collide (GameObject go, GameObject other)
		{
			foreach (MonoBehaviour script in go.Scripts ())
				Invoke (script, "OnCollisionEnter", new Collision { gameObject = other }, true);
		}

		static MethodInfo Method (Type type, string name)
		{
			MethodInfo method;
			if (methods.TryGetValue ((type, name), out method))
				return method;
			for (Type t = type; t != null && method == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters ().Length <= 1) {
						method = m;
						break;
					}
			return methods [(type, name)] = method;
		}

		static void Log (Exception e, string where)
		{
			Print ("exception " + e.GetType ().Name + " in " + where + ": " + e.Message);
		}
	}
}

// The host's part, as Unity's player would play it: the scene table (build order) and the
// player's actions, one a line on standard input. See README.md for the actions.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// A scene's place here is its build index. LoadingScene loads SceneNumber + 3, so level n must
	/// sit at index n + 2: level 5 is index 7, kids_slide. Within a scene, script order decides
	/// which script a tap reaches first.
	/// </summary>
	static readonly (string, (string, Type)[])[] Scenes = {
		("mainpage", new [] { ("mainpage", typeof (mainpage)) }),
		("selection_level", new [] { ("selection_level", typeof (selection_level)) }),
		("LoadingScene", new [] { ("LoadingScene", typeof (LoadingScene)) }),
		("arrival", new [] { ("arrival", typeof (arrival)) }),
		("damage", new [] { ("damage", typeof (damage)) }),
		("stones_fall", new [] { ("stones_fall", typeof (stones_fall)), ("stone5", typeof (stone_collider)),
			("stone6", typeof (stone_collider)), ("stone4", typeof (stone_collider)), ("stone3", typeof (stone_collider)) }),
		("bridge_repair", new [] { ("bridge_repair", typeof (bridge_repair)) }),
		("kids_slide", new [] { ("kids_slide", typeof (kids_slide)), ("step1", typeof (step_collider)),
			("step2", typeof (step_collider)), ("step3", typeof (step_collider)) }),
		("fly", new [] { ("fly", typeof (fly)), ("cage1", typeof (cage_collide)), ("net1", typeof (cage_collide)) }),
		("seesaw", new [] { ("seesaw", typeof (seesaw)) }),
	};

	public static void Main ()
	{
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Act (line);
	}

	// A new run: fresh GameManager and PlayerPrefs, scene 0 loaded and its first frame played.
	public static void Start ()
	{
		Engine.Setup (Scenes);
		// Instance is static and keeps the stage flags across scenes; without this line a second
		// Start in one process would inherit an earlier run's flags.
		GameManager.Instance = new GameManager ();
		Engine.LoadScene (0);
		Engine.Frame ();
	}

	public static void Act (string line)
	{
		// A null separator splits on any whitespace and empty entries are dropped, so "  wait  2 "
		// gives two words and a blank line none.
		string[] words = line.Split ((char[]) null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// Only FormatException, from double.Parse or Convert.ChangeType, is reported here; the run
		// then goes on with the next line.
		try {
			Do (words);
		} catch (FormatException) {
			Engine.Print ("not a number in: " + line.Trim ());
		}
	}

	static void Do (string[] words)
	{
		// Verb and word count make one key, so a wrong count falls to default: "wait" alone is
		// "wait/1", an unknown action.
		switch (words [0] + "/" + words.Length) {
		case "wait/2":
			// Run rounds to whole frames of 1/30 s: 2.5 gives 75 frames, 0.01 gives none.
			Engine.Run (double.Parse (words [1], CultureInfo.InvariantCulture));
			break;
		case "tap/2":
		case "tap/3":
			Tap (words [1], words.Length == 3 ? words [2] : null);
			break;
		case "drag/3":
			DragOnto (words [1], words [2]);
			break;
		case "touch/3": {
			GameObject a = Named (words [1]), b = Named (words [2]);
			if (a != null && b != null)
				Engine.Touch (a, b);
			break;
		}
		case "show/2":
			Show (words [1]);
			break;
		case "prefs/1":
			Engine.Print ("level " + PlayerPrefs.GetInt ("level") + ", level_info " + PlayerPrefs.GetInt ("level_info"));
			break;
		default:
			Engine.Print ("unknown action: " + string.Join (" ", words));
			break;
		}
	}

	// A button or pointer event: the public method on the first script of the scene table that has it.
	static void Tap (string name, string number)
	{
		// Only public instance methods the script's own class declares match, so inherited ones
		// such as StartCoroutine can't be tapped.
		foreach (MonoBehaviour script in Engine.SceneScripts) {
			MethodInfo method = script.GetType ().GetMethod (name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (method == null)
				continue;
			ParameterInfo[] parameters = method.GetParameters ();
			// A count that doesn't fit ends the search; no later script is tried.
			if (parameters.Length != (number == null ? 0 : 1)) {
				Engine.Print ("tap " + name + " takes " + parameters.Length + " number(s)");
				return;
			}
			// The text becomes the parameter's type, e.g. "3" to an int 3; text that doesn't parse
			// throws FormatException.
			object value = number == null ? null : Convert.ChangeType (number, parameters [0].ParameterType, CultureInfo.InvariantCulture);
			Engine.Invoke (script, name, value, true);
			return;
		}
		Engine.Print ("no script in " + Engine.SceneName + " has " + name);
	}

	// The pointer goes to ONTO's screen point, OBJECT gets OnMouseDrag, then the two touch.
	static void DragOnto (string name, string onto)
	{
		GameObject dragged = Named (name), target = Named (onto);
		if (dragged == null || target == null)
			return;
		// Drag is a script, so GetComponent returns null unless one was added; it never makes one
		// here.
		if (dragged.GetComponent<Drag> () == null) {
			Engine.Print (name + " can't be dragged");
			return;
		}
		// With the pointer at the target's screen point, Drag puts the object at the target's x
		// and y: world (0, 0) is pixel (480, 320).
		Input.mousePosition = Camera.main.WorldToScreenPoint (target.transform.position);
		dragged.SendMessage ("OnMouseDrag");
		Engine.Touch (dragged, target);
	}

	static void Show (string name)
	{
		GameObject go = Named (name);
		if (go == null)
			return;
		// Peek, unlike GetComponent, adds nothing, so showing leaves the object as it was; with no
		// renderer alpha reads 1.
		BoxCollider collider = go.Peek<BoxCollider> ();
		Button button = go.Peek<Button> ();
		AudioSource sound = go.Peek<AudioSource> ();
		SpriteRenderer sprite = go.Peek<SpriteRenderer> ();
		Engine.Print (string.Format (CultureInfo.InvariantCulture,
			"{0}: {1}, position {2}, z rotation {3:F2}, scale {4}, alpha {5:F2}, collider {6}, button {7}, sound {8}",
			name, go.activeInHierarchy ? "active" : "inactive", go.transform.position, go.transform.localEulerAngles.z,
			go.transform.localScale, sprite == null ? 1f : sprite.color.a,
			collider == null ? "none" : collider.enabled ? "on" : "off",
			button == null ? "none" : button.interactable ? "interactable" : "not interactable",
			sound == null ? "none" : sound.isPlaying ? "playing" : "stopped"));
	}

	// A name the scene doesn't hold is reported, not made.
	static GameObject Named (string name)
	{
		// FindAny also finds inactive objects, so show, touch and drag can name a hidden object.
		GameObject go = Engine.FindAny (name);
		if (go == null)
			Engine.Print ("no object " + name + " in " + Engine.SceneName);
		return go;
	}
}

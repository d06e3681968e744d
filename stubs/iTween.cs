// Stand-in for the iTween tween library: a small replacement written from how the game's scripts
// call it. Each tween is a component on the tweened object, advanced by the engine's frames, so
// it pauses while the object is inactive and goes with the scene.
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack, spring }
	public enum LoopType { none, loop, pingPong }

	static readonly string[] Axes = { "x", "y", "z" };
	static readonly System.Random shaking = new System.Random (1);

	string kind;
	bool by, running;
	Hashtable args;
	float waited, elapsed, duration;
	Vector3 from, to;

	// Keys are case-insensitive; numbers may be int, float or double.
	public static Hashtable Hash (params object[] pairs)
	{
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2)
			table [pairs [i]] = pairs [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "move", false, args); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, "rotate", false, args); }
	public static void RotateBy (GameObject target, Hashtable args) { Launch (target, "rotate", true, args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, "scale", false, args); }
	public static void ShakeRotation (GameObject target, Hashtable args) { Launch (target, "shake", false, args); }

	// One step of the remaining way, in proportion to deltaTime / time: it moves only while called
	// each frame and never passes the target.
	public static void MoveUpdate (GameObject target, Hashtable args)
	{
		bool local = Local (args);
		Vector3 position = local ? target.transform.localPosition : target.transform.position;
		float step = Math.Min (1f, Time.deltaTime / Number (args, "time", 1f));
		for (int i = 0; i < Axes.Length; i++)
			if (args.Contains (Axes [i]))
				position [i] += (Number (args, Axes [i], 0f) - position [i]) * step;
		if (local)
			target.transform.localPosition = position;
		else
			target.transform.position = position;
	}

	// Ends every tween on the object, without oncomplete.
	public static void Stop (GameObject target)
	{
		foreach (MonoBehaviour script in target.Scripts ())
			if (script is iTween)
				Destroy (script);
	}

	static void Launch (GameObject target, string kind, bool by, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.by = by;
		tween.args = args;
	}

	static bool Local (Hashtable args)
	{
		return args.Contains ("islocal") && (bool) args ["islocal"];
	}

	static float Number (Hashtable args, string key, float otherwise)
	{
		return args.Contains (key) ? Convert.ToSingle (args [key], CultureInfo.InvariantCulture) : otherwise;
	}

	void Update ()
	{
		if (!running) {
			waited += Time.deltaTime;
			if (waited < Number (args, "delay", 0f) - 1e-4f)
				return;
			Begin ();
		}
		elapsed += Time.deltaTime;
		float t = duration > 0f ? elapsed / duration : 1f;
		if (kind == "shake") {
			Shake (t);
			return;
		}
		float laps = (float) Math.Floor (t), part = t - laps;
		switch (args ["looptype"] is LoopType ? (LoopType) args ["looptype"] : LoopType.none) {
		case LoopType.loop:
			// RotateBy goes on from where each lap ended, so a spinning wheel shows no jump.
			Apply (by ? laps + Ease (part) : Ease (part));
			break;
		case LoopType.pingPong:
			Apply (Ease (laps % 2f == 0f ? part : 1f - part));
			break;
		default:
			Apply (Ease (Math.Min (t, 1f)));
			if (t >= 1f)
				Finish ();
			break;
		}
	}

	// A starting tween ends any running tween of the same kind on its object.
	void Begin ()
	{
		running = true;
		foreach (MonoBehaviour script in gameObject.Scripts ()) {
			iTween other = script as iTween;
			if (other == null || other == this || !other.running || other.kind != kind)
				continue;
			// A shake that is cut short still gives its rotation back.
			if (kind == "shake")
				other.Set (other.from);
			Destroy (other);
		}
		from = Get ();
		if (kind == "shake") {
			to = (Vector3) args ["amount"];
			duration = Number (args, "time", 1f);
			return;
		}
		to = from;
		for (int i = 0; i < Axes.Length; i++)
			if (args.Contains (Axes [i]))
				to [i] = (by ? from [i] : 0f) + Number (args, Axes [i], 0f);
		Vector3 way = to - from;
		float distance = (float) Math.Sqrt (way.x * way.x + way.y * way.y + way.z * way.z);
		duration = args.Contains ("speed") ? distance / Number (args, "speed", 1f) : Number (args, "time", 1f);
	}

	void Apply (float eased)
	{
		Vector3 value = Get ();
		for (int i = 0; i < Axes.Length; i++)
			if (args.Contains (Axes [i]))
				value [i] = from [i] + (to [i] - from [i]) * eased;
		if (by)
			value.z %= 360f;
		Set (value);
	}

	// Shakes by up to amount degrees, dying away over the time, then restores the rotation.
	void Shake (float t)
	{
		if (t >= 1f) {
			Set (from);
			Finish ();
			return;
		}
		Vector3 value = from;
		for (int i = 0; i < Axes.Length; i++)
			value [i] += to [i] * (1f - t) * (float) (shaking.NextDouble () * 2.0 - 1.0);
		Set (value);
	}

	void Finish ()
	{
		Destroy (this);
		if (args.Contains ("oncomplete"))
			((args ["oncompletetarget"] as GameObject) ?? gameObject).SendMessage ((string) args ["oncomplete"]);
	}

	Vector3 Get ()
	{
		if (kind == "move")
			return Local (args) ? transform.localPosition : transform.position;
		return kind == "scale" ? transform.localScale : transform.localEulerAngles;
	}

	void Set (Vector3 value)
	{
		if (kind == "scale")
			transform.localScale = value;
		else if (kind != "move")
			transform.localEulerAngles = value;
		else if (Local (args))
			transform.localPosition = value;
		else
			transform.position = value;
	}

	float Ease (float t)
	{
		switch (args ["easetype"] is EaseType ? (EaseType) args ["easetype"] : EaseType.linear) {
		case EaseType.easeOutBack:
			// Overshoots the target by about a tenth, then settles on it.
			t -= 1f;
			return t * t * (2.70158f * t + 1.70158f) + 1f;
		case EaseType.spring:
			// Swings past the target and back, dying away onto it.
			return 1f - (float) Math.Cos (t * Math.PI * 2.5) * (1f - t) * (1f - t);
		default:
			return t;
		}
	}
}

// Small working replacement of iTween (outside code, not on any registry): MoveTo, RotateTo, ScaleTo,
// Stop, Resume and Hash, with only the keys the game's scripts pass. A tween is a script on the
// object it moves and runs frame by frame; every ease type eases alike, in a straight line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutQuad,
		easeOutSine,
		easeOutElastic,
		easeInElastic,
		easeOutBounce
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	string kind;
	Hashtable args;
	Vector3 from;
	Vector3 to;
	float time;
	float elapsed;
	bool running;
	bool forward = true;

	/// <summary>
	/// Keys are read without regard to case.
	/// </summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, "move", args);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, "rotate", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, "scale", args);
	}

	public static void Stop (GameObject target)
	{
		foreach (iTween tween in Tweens (target)) {
			Destroy (tween);
		}
	}

	/// <summary>
	/// Nothing here pauses a tween, so there is none to resume.
	/// </summary>
	public static void Resume (GameObject target)
	{
	}

	/// <summary>
	/// A new tween of the same kind replaces the one on the object, unless it is the same tween
	/// asked for again.
	/// </summary>
	static void Launch (GameObject target, string kind, Hashtable args)
	{
		foreach (iTween tween in Tweens (target).Where (tween => tween.kind == kind)) {
			if (Same (tween.args, args)) {
				return;
			}
			Destroy (tween);
		}
		iTween added = target.AddComponent<iTween> ();
		added.kind = kind;
		added.args = args;
		added.elapsed = -Number ("delay", args, 0f);
	}

	static IEnumerable<iTween> Tweens (GameObject target)
	{
		return target.GetComponents<iTween> ().Where (tween => !tween.doomed);
	}

	static bool Same (Hashtable a, Hashtable b)
	{
		return a.Count == b.Count && a.Keys.Cast<object> ().All (key => b.ContainsKey (key) && Equals (a [key], b [key]));
	}

	static float Number (string key, Hashtable args, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		if (elapsed < 0f) {
			return;
		}
		if (!running) {
			Begin ();
		}
		float t = time > 0f ? Math.Min (elapsed / time, 1f) : 1f;
		Value = forward ? Vector3.Lerp (from, to, t) : Vector3.Lerp (to, from, t);
		if (t < 1f) {
			return;
		}
		Value = forward ? to : from;
		LoopType loop = args.ContainsKey ("looptype") ? (LoopType)args ["looptype"] : LoopType.none;
		if (loop == LoopType.none) {
			Destroy (this);
		} else if (loop == LoopType.loop) {
			Value = from;
		} else {
			forward = !forward;
		}
		elapsed = 0f;
		Complete ();
	}

	/// <summary>
	/// The tween runs from where the object is once its delay is over; axes not named keep their value.
	/// </summary>
	void Begin ()
	{
		running = true;
		from = Value;
		to = args.ContainsKey ("position") ? (Vector3)args ["position"] : from;
		to = new Vector3 (Number ("x", args, to.x), Number ("y", args, to.y), Number ("z", args, to.z));
		time = args.ContainsKey ("speed") ? (to - from).magnitude / Number ("speed", args, 1f) : Number ("time", args, 1f);
	}

	void Complete ()
	{
		string message = args ["oncomplete"] as string;
		if (!string.IsNullOrEmpty (message)) {
			(args ["oncompletetarget"] as GameObject ?? gameObject).SendMessage (message);
		}
	}

	Vector3 Value {
		get {
			if (kind == "move") {
				return Local ? transform.localPosition : transform.position;
			}
			return kind == "rotate" ? transform.localEulerAngles : transform.localScale;
		}
		set {
			if (kind == "move" && Local) {
				transform.localPosition = value;
			} else if (kind == "move") {
				transform.position = value;
			} else if (kind == "rotate") {
				transform.localEulerAngles = value;
			} else {
				transform.localScale = value;
			}
		}
	}

	bool Local {
		get { return args.ContainsKey ("islocal") && (bool)args ["islocal"]; }
	}
}

// A working replacement of the iTween tweening plug-in: MoveTo ("x", "y" or "position",
// "islocal"), RotateTo ("z") and ScaleTo ("y"), each with "time" and "delay" given as int, float
// or double. As in iTween, each tween is a component on its target, driven by the frame loop,
// and removes itself once it ends, so Count tells the tweens running or waiting on an object.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	Hashtable args;
	float launched, delay, time;
	bool begun;
	Vector3 from, to;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "move", args); }

	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, "rotate", args); }

	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, "scale", args); }

	public static int Count (GameObject target) { return target.GetComponents<iTween> ().Count (); }

	static void Launch (GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.launched = Time.time;
		tween.delay = Number ("delay", 0);
		tween.time = Number ("time", 1);

		float Number (string key, float otherwise) { return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise; }
	}

	void Update ()
	{
		float elapsed = Time.time - launched - delay;
		if (elapsed < 0) return;
		if (!begun) {
			begun = true;
			from = Read ();
			to = from;
			if (args ["position"] is Vector3 position) to = position;
			if (args.ContainsKey ("x")) to.x = Convert.ToSingle (args ["x"]);
			if (args.ContainsKey ("y")) to.y = Convert.ToSingle (args ["y"]);
			if (args.ContainsKey ("z")) to.z = Convert.ToSingle (args ["z"]);
		}
		Write (Vector3.Lerp (from, to, time > 0 ? elapsed / time : 1));
		if (elapsed >= time) Destroy (this);
	}

	bool Local { get { return args ["islocal"] is bool local && local; } }

	Vector3 Read ()
	{
		if (kind == "rotate") return transform.localRotation.eulerAngles;
		if (kind == "scale") return transform.localScale;
		return Local ? transform.localPosition : transform.position;
	}

	void Write (Vector3 value)
	{
		if (kind == "rotate") transform.localRotation = Quaternion.Euler (value.x, value.y, value.z);
		else if (kind == "scale") transform.localScale = value;
		else if (Local) transform.localPosition = value;
		else transform.position = value;
	}
}

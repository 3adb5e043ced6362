// A working replacement of NGUI's tweeners TweenPosition and TweenScale: enabling one plays it
// once from "from" to "to" over "duration" seconds on the local position or scale, and it
// disables itself at the end; disabling it stops it where it is.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
	public float duration = 1;
	float playStarted;

	protected abstract void Apply (Vector3 value);

	void OnEnable () { playStarted = Time.time; }

	void Update ()
	{
		float factor = duration > 0 ? (Time.time - playStarted) / duration : 1;
		Apply (Vector3.Lerp (from, to, factor));
		if (factor >= 1) enabled = false;
	}
}

public class TweenPosition : UITweener
{
	protected override void Apply (Vector3 value) { transform.localPosition = value; }
}

public class TweenScale : UITweener
{
	protected override void Apply (Vector3 value) { transform.localScale = value; }
}

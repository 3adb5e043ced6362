using UnityEngine;
using UnityEngine.UI;

public class insectAnim : MonoBehaviour {

	// Once set, the germ never flips again, so a picked germ keeps the images it was left with.
	public bool stopAnim;

	float nextFlip;

	// Update is called once per frame
	void Update () {
		// The germ wiggles by flipping between its own image and its first child's image.
		if (stopAnim || Time.time < nextFlip)
			return;
		nextFlip = Time.time + 0.2f;
		Image own = GetComponent<Image> ();
		own.enabled = !own.enabled;
		transform.GetChild (0).GetComponent<Image> ().enabled = !own.enabled;
	}
}

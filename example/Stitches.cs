// Scene 5, stitches and bandages: the needle, the three open cuts with their four stitch spots
// each, the bandage tray (locked until the last stitch) with its first wrap's TweenPosition, the
// seven bandage spots and the seven bandages that grow by TweenScale. Scene 6, the result: both
// characters, inactive, with the bandaged image (child 3) and the closed eyes (child 5) that
// EyesBlinking reaches, callADFinal, and TouchTools for the Home button.
using UnityEngine;

public static partial class Scenes
{
	static void StitchesAndBandages ()
	{
		GameObject canvas = Common ();
		for (int cut = 1; cut <= 3; cut++) {
			GameObject wound = Ui ("woundCut" + cut, canvas);
			for (int stitch = 1; stitch <= 4; stitch++) Spot ("Stitch" + stitch + "Cut" + cut, wound);
		}
		Tool ("needle", canvas, true, -192, -374).With<TweenPosition> (t => t.enabled = false);
		Tool ("bandageTray", canvas, true, 60, -387, "NotMove").With<TweenPosition> (t => {
			t.enabled = false;
			t.from = new Vector3 (-250, 260, 0);
			t.to = new Vector3 (330, 240, 0);
		});
		for (int bandage = 1; bandage <= 7; bandage++) {
			Spot ("bandage" + bandage + "Coll", canvas);
			Ui ("bandage" + bandage, canvas).With<TweenScale> (t => {
				t.enabled = false;
				t.from = new Vector3 (0, 1, 1);
				t.to = new Vector3 (1, 1, 1);
			}).transform.localScale = new Vector3 (0, 1, 1);
		}
		Ui ("CircleHint", canvas);
		Ui ("HandHint", canvas).With<TweenPosition> (t => t.enabled = false);
		new GameObject ("TouchTools").With<TouchTools> ();
	}

	static void Result ()
	{
		GameObject canvas = Common ();
		GameObject[] characters = new GameObject[2];
		for (int c = 1; c <= 2; c++) {
			characters [c - 1] = Ui ("Character" + c, canvas);
			foreach (string part in new[] { "mouth", "hair", "arms", "bandaged", "cheeks", "eyes" }) Ui (part + c, characters [c - 1], part != "bandaged" && part != "eyes");
			characters [c - 1].SetActive (false);
		}
		new GameObject ("Eyes").With<EyesBlinking> (eyes => eyes.character = characters);
		new GameObject ("FinalAd").With<callADFinal> ();
		Ui ("HomeBtn", canvas);
		new GameObject ("TouchTools").With<TouchTools> ();
	}
}

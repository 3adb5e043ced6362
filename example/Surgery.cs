// Scenes 3 and 4, the liver surgery of the first and of the second character. Both have the
// knife and its three cuts, the plucking tray with its three tools and spots, and the two germs
// (insectAnim and insectMove disabled at first) with the tweezer and the germ tray. Scene 3 adds
// the zoom screen (inactive, with its germs, tweezer and tray), the knife tray, pump and cream;
// scene 4 the clip, gripper, liver trays, new liver and blood bottle. Tools not yet unlocked
// are tagged "NotMove".
using UnityEngine;

public static partial class Scenes
{
	static GameObject Spot (string name, GameObject parent, bool shown = false, float x = 0, float y = 0)
	{
		return Ui (name, parent, shown, x, y).With<BoxCollider2D> ().With<collisionDetect> ();
	}

	static GameObject Tool (string name, GameObject parent, bool shown, float x, float y, string tag = "Untagged", params string[] children)
	{
		GameObject tool = Ui (name, parent, shown, x, y, tag).With<BoxCollider2D> ();
		foreach (string child in children) Ui (child, tool, false);
		return tool;
	}

	static GameObject Germ (string name, GameObject parent, float x, float y)
	{
		GameObject germ = Spot (name, parent, false, x, y).With<insectAnim> (a => a.enabled = false).With<insectMove> (m => m.enabled = false);
		Ui (name + "Wiggle", germ, false);
		return germ;
	}

	static GameObject Surgery ()
	{
		GameObject canvas = Common ();
		Ui ("liverBody", canvas).With<TweenScale> (t => {
			t.enabled = false;
			t.from = new Vector3 (1, 1, 1);
			t.to = new Vector3 (1.1f, 1.1f, 1);
		});
		foreach (string cut in new[] { "cut1", "cut2", "cut3" }) Ui (cut, canvas).transform.localScale = new Vector3 (1, 0, 1);
		Ui ("knife1", canvas, true, -2, 30);
		Ui ("pluckingToolTray", canvas, true, 100, 272, "NotMove");
		for (int i = 1; i <= 3; i++) {
			Tool ("pluckingTool" + i, canvas, false, -236, 332);
			Spot ("pluckingColl" + i, canvas, false, -100 + 100 * i, -50 * i);
		}
		Germ ("germ1", canvas, -60, 20);
		Germ ("germ2", canvas, 70, -40);
		Tool ("tweezerToolTray", canvas, true, -249, 110, "NotMove", "tweezerGerm");
		Spot ("GermsTray", canvas, true, -700, -164);
		Ui ("EmptyBtn", canvas, false);
		Ui ("CircleHint", canvas);
		Ui ("HandHint", canvas).With<TweenPosition> ();
		Ui ("NextBtn", canvas, false);
		Ui ("HomeBtn", canvas);
		new GameObject ("TouchTools").With<TouchTools> ();
		return canvas;
	}

	static void SurgeryFirstCharacter ()
	{
		GameObject canvas = Surgery ();
		Ui ("Liver", canvas);
		Ui ("liverCut", canvas).transform.localScale = new Vector3 (1, 0, 1);
		Ui ("TransparentBg", canvas, false);
		GameObject screen = Ui ("secondScreen", canvas);
		Germ ("germ1Zoom", screen, -80, 40);
		Germ ("germ2Zoom", screen, 90, -30);
		Tool ("tweezerToolOnZoom", screen, true, 0, -409, "Untagged", "tweezerZoomGerm");
		GameObject bin = Spot ("GermsTray1", screen, true, -700, -164);
		screen.SetActive (false);
		GameObject zoom = Spot ("zoomColl", canvas, false, 21, 77);
		foreach (GameObject spot in new[] { bin, zoom }) spot.GetComponent<collisionDetect> ().secondScreen = screen;
		Spot ("LiverColl", canvas, false, -5, 164);
		Spot ("PumpColl", canvas, false, 30, 82);
		Tool ("zoomingToolTray", canvas, true, -263, -48, "NotMove");
		Tool ("KnifeToolTray", canvas, true, -249, -132, "NotMove");
		Ui ("pumpToolTray", canvas, true, -264, -439, "NotMove");
		Tool ("pump1", canvas, false, -264, -439, "Untagged", "pumpFrame0", "pumpFrame1", "pumpFrame2", "pumpFrame3");
		Ui ("creamToolTray", canvas, true, -246, -410, "NotMove");
		Tool ("creamToolMove", canvas, false, -246, -410, "Untagged", "creamOnLiver");
		Ui ("tube", canvas).With<TweenScale> (t => {
			t.enabled = false;
			t.from = new Vector3 (1, 1, 1);
			t.to = new Vector3 (1, 0.2f, 1);
		});
	}

	static void SurgerySecondCharacter ()
	{
		GameObject canvas = Surgery ();
		Spot ("Liver", canvas, true, -36, 20);
		Tool ("ClipToolTray", canvas, true, -260, 2, "NotMove", "clipOnLiver");
		Spot ("ClipColl", canvas, false, 52, 150);
		Tool ("GripperToolTray", canvas, true, -260, -172, "NotMove", "gripperLiver");
		Spot ("LiverTray", canvas, true, 770, -377);
		Tool ("LiverWithOutBlood", canvas, true, 770, -333, "Untagged", "LiverWithBlood");
		Spot ("LiverWithoutColl", canvas, false, 52, 9);
		Tool ("BloodBottleToolTray", canvas, true, -240, -395, "NotMove");
		Spot ("BloodColl", canvas, false, 200, 100);
		Ui ("BloodPipe", canvas, true, 674, 0);
		Ui ("blood", canvas);
	}
}

// Scene 2, the checkup: the tool buttons with the tools that follow the finger, the spots on the
// patient with collisionDetect, both characters with their four shirt frames and sad face, the
// hints, the ticks, and the buttons. Tools not yet unlocked are tagged "NotMove".
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>Both characters, each with its four shirt frames and its sad face as children.</summary>
	static GameObject[] Characters (GameObject canvas)
	{
		GameObject[] characters = new GameObject[2];
		for (int c = 0; c < 2; c++) {
			characters [c] = Ui ("Character" + (c + 1), canvas);
			for (int frame = 1; frame <= 4; frame++) Ui ("shirt" + frame, characters [c], false);
			Ui ("sad" + (c + 1), characters [c]);
		}
		return characters;
	}

	static void Checkup ()
	{
		GameObject canvas = Common ();
		GameObject[] characters = Characters (canvas);
		foreach (string spot in new[] { "heartColl", "MouthColl", "handColl", "LightColl" })
			Ui (spot, canvas, false).With<BoxCollider2D> ().With<collisionDetect> ();
		Ui ("SthethoscopeBtn", canvas, true, 82, 177);
		Ui ("ThermBtn", canvas, true, 82, 25, "NotMove");
		Ui ("BpBtn", canvas, true, 82, -127, "NotMove");
		Ui ("InjBtn", canvas, true, 82, -273, "NotMove");
		Ui ("SthetoscopeTool", canvas, false, -235, 99).With<BoxCollider2D> ();
		Ui ("ThermToolInMouth", Ui ("ThermTool", canvas, false, -298, 17).With<BoxCollider2D> (), false);
		GameObject bp = Ui ("BpTool", canvas, false, -254, -132).With<BoxCollider2D> ();
		foreach (string reading in new[] { "Text1", "Text2" }) {
			GameObject text = new GameObject (reading).With<Text> (t => t.enabled = false);
			text.transform.parent = bp.transform;
		}
		GameObject injection = Ui ("InjTool", canvas, false, -306, -256).With<BoxCollider2D> ();
		foreach (string part in new[] { "injhandle", "filling", "injNeedle" }) Ui (part, injection, false);
		Ui ("LightOn", Ui ("LightTop", canvas, true, 394, 127, "NotMove").With<TweenScale> (t => {
			t.enabled = false;
			t.from = new Vector3 (1, 1, 1);
			t.to = new Vector3 (1.2f, 1.2f, 1);
		}).With<BoxCollider2D> (), false);
		GameObject heartBeat = Ui ("heartBeatShow", canvas, true, 620, -160);
		Ui ("heartBeatLine", heartBeat).With<TweenScale> (t => t.enabled = false);
		for (int tick = 1; tick <= 4; tick++) Ui ("tick" + tick, canvas, false);
		Ui ("EmptyBtn", canvas, false);
		Ui ("CircleHint", canvas, false);
		Ui ("HandHint", canvas).With<TweenPosition> (t => t.enabled = false);
		Ui ("NextBtn", canvas, false);
		Ui ("HomeBtn", canvas);
		new GameObject ("TouchTools").With<TouchTools> (touch => touch.character = characters);
	}
}

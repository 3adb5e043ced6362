/*
 * Tests the scripts shared across scenes, each in a scene loaded or built for that test: playing a
 * clip by number, an object kept through a scene load, waypoint walking, viewport sizing from two
 * corners, gizmo drawing and the reset of the static flags. Built scenes go through Build, and
 * frames are run with Engine.Step or Player.Wait.
 */
using System.Reflection;
using UnityEngine;
using Xunit;
using static TestGame;

public class SharedPartsTests
{
	[Fact]
	public void AudioPlayPlaysTheNumberedClipAfterTheDelay ()
	{
		Load (0);
		audioPlay player = Find ("ClipSound").GetComponent<audioPlay> ();
		// Each clip from 0 to 13, asked for with a 0.5-second delay, must be silent at 0.4 seconds
		// and logged once by 0.6; clips 14 and -1 must then add no sound line.
		for (int clip = 0; clip <= 13; clip++) {
			player.audioClipSound (clip, 0.5f);
			Player.Wait (0.4f);
			Assert.Equal (0, Count (Sound (clip)));
			Player.Wait (0.2f);
			Assert.Equal (1, Count (Sound (clip)));
		}
		int played = Engine.Log.FindAll (l => l.StartsWith ("sound ")).Count;
		player.audioClipSound (14, 0);
		player.audioClipSound (-1, 0);
		Player.Wait (0.1f);
		Assert.Equal (played, Engine.Log.FindAll (l => l.StartsWith ("sound ")).Count);
	}

	[Fact]
	public void DontDestroyKeepsItsObjectThroughASceneLoad ()
	{
		Load (0);
		GameObject music = Find ("BackgroundSound");
		// The load is only requested here; Engine.Step performs it at the end of the frame.
		Application.LoadLevel (1);
		Engine.Step ();
		Assert.Equal (1, Application.loadedLevel);
		Assert.Same (music, Find ("BackgroundSound"));
		Assert.Null (Find ("character"));
	}

	[Fact]
	public void WaypointsScriptFollowsItsLocalUpAndLoops ()
	{
		WaypointsScript walker = null;
		Build (() => {
			GameObject first = new GameObject ("first"), second = new GameObject ("second"), mover = new GameObject ("mover");
			first.transform.position = new Vector3 (-2, 0, 0);
			second.transform.position = new Vector3 (-4, 0, 0);
			mover.transform.localRotation = Quaternion.Euler (0, 0, 90);
			walker = mover.AddComponent<WaypointsScript> ();
			walker.waypoints = new[] { first.transform, second.transform };
			walker.speed = 50;
		});
		// The physics runs at 20 steps a second and the frames at 50: a frame moves speed times the frame's time.
		Time.fixedDeltaTime = 0.05f;
		// Speed 50 times the 0.02-second frame gives 1 unit per frame along local up, which the
		// 90-degree z rotation turns into minus x, so one frame takes x from 0 to -1.
		Engine.Step ();
		Assert.Equal (-1, walker.transform.position.x, 3);
		Assert.Equal (0, walker.transform.position.y, 3);
		for (int i = 0; i < 4; i++) Engine.Step ();
		Assert.Equal (-3, walker.transform.position.x, 3);
		// Four more frames stop at -3 with waypointID at 2, one past the last waypoint, and the
		// next frame sets it to 1.
		Assert.Equal (2, walker.waypointID);
		Engine.Step ();
		Assert.Equal (1, walker.waypointID);
		walker.stopMovement = true;
		walker.waypointID = 0;
		// With stopMovement set, a frame moves nothing and leaves the hand-reset waypointID at 0.
		Engine.Step ();
		Assert.Equal (-3, walker.transform.position.x, 3);
		Assert.Equal (0, walker.waypointID);
		// Time.fixedDeltaTime is static, so it is put back for the other tests.
		Time.fixedDeltaTime = 0.02f;
	}

	[Fact]
	public void UIViewportSetsItsCameraFromItsCorners ()
	{
		Camera viewport = null;
		Build (() => {
			new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
			GameObject topLeft = new GameObject ("topLeft"), bottomRight = new GameObject ("bottomRight"), view = new GameObject ("view");
			topLeft.transform.position = new Vector3 (-256, 192, 0);
			bottomRight.transform.position = new Vector3 (256, -192, 0);
			viewport = view.AddComponent<Camera> ();
			UIViewport script = view.AddComponent<UIViewport> ();
			script.topLeft = topLeft.transform;
			script.bottomRight = bottomRight.transform;
			script.fullSize = 2;
		});
		Engine.Step ();
		// The expected rect covers the middle half of the screen in each direction, and the
		// orthographic size is half of fullSize.
		Assert.Equal (new Rect (0.25f, 0.25f, 0.5f, 0.5f), viewport.rect);
		Assert.Equal (1, viewport.orthographicSize);
	}

	[Fact]
	public void DrawGizmosDrawsASphereAndALineToItsTarget ()
	{
		GameObject marker = null;
		Build (() => {
			GameObject target = new GameObject ("target");
			target.transform.position = new Vector3 (3, 4, 0);
			marker = new GameObject ("marker");
			marker.transform.position = new Vector3 (1, 2, 0);
			marker.AddComponent<DrawGizmos> ().target = target.transform;
		});
		// Engine.Step never sends OnDrawGizmos, so the test sends it itself.
		marker.SendMessage ("OnDrawGizmos");
		Assert.Equal (new[] { "gizmo sphere (1, 2, 0) 0.5 RGBA(0, 1, 0, 1)", "gizmo line (1, 2, 0) (3, 4, 0) RGBA(0, 1, 0, 1)" },
			Engine.Log.FindAll (l => l.StartsWith ("gizmo")));
	}

	[Fact]
	public void ResetAllVariablesClearsEveryFlagButLevelNO ()
	{
		// Every public static bool field of StaticVariables is found by reflection, so each flag
		// is checked without being named.
		FieldInfo[] flags = System.Array.FindAll (typeof (StaticVariables).GetFields (), f => f.FieldType == typeof (bool));
		foreach (FieldInfo flag in flags) flag.SetValue (null, true);
		StaticVariables.CharacterNo = 1;
		StaticVariables.kneeSurgeryNo = 1;
		StaticVariables.LevelNO = 7;
		StaticVariables.resetAllVariables ();
		// The field name is the failure message, so it tells which flag the reset missed.
		foreach (FieldInfo flag in flags) Assert.False ((bool) flag.GetValue (null), flag.Name);
		Assert.Equal (0, StaticVariables.CharacterNo);
		Assert.Equal (0, StaticVariables.kneeSurgeryNo);
		Assert.Equal (7, StaticVariables.LevelNO);
		// LevelNO survives the reset, so it is set back by hand for the other tests.
		StaticVariables.LevelNO = 0;
	}
}

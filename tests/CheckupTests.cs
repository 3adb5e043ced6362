/*
 * Drives the checkup scene through the player's drags and waits, and checks each tool's effect in
 * turn: stethoscope, thermometer, blood pressure, injection, shirt, light, then Next and Home. A
 * step stays locked until the one before it finishes, so later tests first run the earlier steps
 * through Program's helpers. Results are read from object tags, shown state, positions and the
 * engine's log of sounds and scene loads.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;

public class CheckupTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so scene 2 is loaded afresh before every one; the
	/// two theories load it again with a character index.
	/// </summary>
	public CheckupTests () { Load (2); }

	static Vector3 Position (string name) { return Find (name).transform.localPosition; }

	[Fact]
	public void StethoscopeOnTheHeartUnlocksTheThermometer ()
	{
		Player.Drag ("SthethoscopeBtn", "SthetoscopeTool", "heartColl");
		// NotMove marks a locked button; here the stethoscope's own button is locked while its
		// tool is in use.
		Assert.Equal ("NotMove", Find ("SthethoscopeBtn").tag);
		Player.Wait (1.1f);
		Assert.Equal (1, Count (Sound (0)));
		// The third argument is a precision of three decimal places, which allows for float drift
		// in the position.
		Assert.Equal (20, Position ("heartBeatShow").x, 3);
		Assert.Equal ("NotMove", Find ("ThermBtn").tag);
		Player.Wait (3.5f);
		// After 4.6 seconds in all, the tool is back at its home spot and hidden, and the next
		// button is unlocked.
		Assert.Equal (new Vector3 (-235, 99, 0), Position ("SthetoscopeTool"));
		Assert.False (Shown ("SthetoscopeTool"));
		Assert.Equal ("Untagged", Find ("ThermBtn").tag);
		Assert.True (Shown ("tick1"));
	}

	[Theory]
	[InlineData (0, "sad1")]
	[InlineData (1, "sad2")]
	public void ThermometerHidesTheSadFaceOnce (int character, string face)
	{
		Load (2, character);
		Program.Stethoscope ();
		Player.Drag ("ThermBtn", "ThermTool", "MouthColl");
		Player.Wait (0.1f);
		Assert.False (Shown (face));
		Assert.Equal (1, Count (Sound (11)));
		// The mouth's collider is gone after one use, so the thermometer can fire only once.
		Assert.Null (Find ("MouthColl").GetComponent<BoxCollider2D> ());
		Player.Wait (4);
		Assert.True (Shown (face));
		Assert.Equal ("Untagged", Find ("BpBtn").tag);
		Assert.True (Shown ("tick2"));
	}

	[Fact]
	public void LockedThermometerTouchesNothingUntilTheStethoscopeUnlocksIt ()
	{
		// Before the stethoscope step, the same drag leaves the face, the sound and the collider
		// untouched, and after that step it works, so only the lock decides.
		Player.Drag ("ThermBtn", "ThermTool", "MouthColl");
		Player.Wait (0.1f);
		Assert.True (Shown ("sad1"));
		Assert.Equal (0, Count (Sound (11)));
		Assert.NotNull (Find ("MouthColl").GetComponent<BoxCollider2D> ());
		Program.Stethoscope ();
		Player.Drag ("ThermBtn", "ThermTool", "MouthColl");
		Player.Wait (0.1f);
		Assert.False (Shown ("sad1"));
		Assert.Equal (1, Count (Sound (11)));
	}

	[Fact]
	public void BloodPressureShowsChangingReadingsUntilTheToolGoesHome ()
	{
		Program.Stethoscope ();
		Program.Thermometer ();
		Player.Drag ("BpBtn", "BpTool", "handColl");
		Text high = Find ("Text1").GetComponent<Text> (), low = Find ("Text2").GetComponent<Text> ();
		HashSet<string> seen = new HashSet<string> ();
		// Ten readings 0.1 seconds apart must each stay in range, high 100 to 120 and low 80 to
		// 100, and at least two distinct pairs show that the texts change.
		for (int i = 0; i < 10; i++) {
			Player.Wait (0.1f);
			Assert.InRange (int.Parse (high.text), 100, 120);
			Assert.InRange (int.Parse (low.text), 80, 100);
			Assert.True (high.enabled && low.enabled);
			seen.Add (high.text + "/" + low.text);
		}
		Assert.True (seen.Count > 1);
		// About 4.5 seconds after the drag, the readings are hidden and the injection is unlocked.
		Player.Wait (3.5f);
		Assert.False (high.enabled || low.enabled);
		Assert.Equal ("Untagged", Find ("InjBtn").tag);
		Assert.True (Shown ("tick3"));
	}

	[Fact]
	public void InjectionPlungerEmptiesTheFillingAndEndsTheInjection ()
	{
		Program.Stethoscope ();
		Program.Thermometer ();
		Program.BloodPressure ();
		Player.Drag ("InjBtn", "InjTool", "handColl");
		Player.Wait (1);
		Player.Drag ("injhandle");
		Player.Stroke ("injhandle", 5, 1);
		Player.Wait (1.1f);
		Assert.Equal (0, Find ("filling").transform.localScale.y, 3);
		Assert.Equal (1, Count (Sound (2)));
		// The injection flag turns true only about three seconds after the filling is empty.
		Assert.False (StaticVariables.injectionInject);
		Player.Wait (3);
		Assert.True (StaticVariables.injectionInject);
		Assert.True (Shown ("tick4"));
	}

	[Fact]
	public void ShirtComesOffOnlyAfterTheInjection ()
	{
		TouchTools touch = Player.Script<TouchTools> ();
		// Before the injection the shirt call does nothing: Character1 stays shown and shirt1
		// never appears.
		touch.ShirtOffFunction ();
		Player.Wait (1.2f);
		Assert.True (Shown ("Character1"));
		Assert.False (Shown ("shirt1"));
		Program.Stethoscope ();
		Program.Thermometer ();
		Program.BloodPressure ();
		Program.Injection ();
		touch.ShirtOffFunction ();
		string[] frames = { "shirt1", "shirt2", "shirt3", "shirt4" };
		// The four shirt frames follow 0.2 seconds apart with exactly one shown at a time, and the
		// character is hidden at the end.
		for (int frame = 0; frame < 4; frame++) {
			Player.Wait (0.2f);
			for (int other = 0; other < 4; other++) Assert.Equal (other == frame, Shown (frames [other]));
		}
		Assert.False (Shown ("Character1"));
		Assert.Equal ("NotMove", Find ("LightTop").tag);
		// LightTop stays locked for one more 0.2-second wait after the last frame.
		Player.Wait (0.2f);
		Assert.Equal ("Untagged", Find ("LightTop").tag);
	}

	[Fact]
	public void LightToThePatientShowsNext ()
	{
		Program.Stethoscope ();
		Program.Thermometer ();
		Program.BloodPressure ();
		Program.Injection ();
		Program.ShirtOff ();
		Assert.False (Shown ("NextBtn"));
		Player.Drag ("LightTop", "LightTop", "LightColl");
		Assert.True (Shown ("NextBtn"));
		Assert.True (StaticVariables.LightMoveToPatient);
	}

	[Fact]
	public void ToolLetGoElsewhereFliesHomeBeforeAnotherStarts ()
	{
		// Dropped away from any spot, the tool flies home; touching the heart on the way and
		// starting a new drag meanwhile must neither count as use nor show the hint.
		Player.Drag ("SthethoscopeBtn");
		Player.Wait (0.5f);
		Engine.Trigger (Find ("SthetoscopeTool"), Find ("heartColl"));
		Player.Script<TouchTools> ().BeginDrag (Find ("SthethoscopeBtn").GetComponent<RectTransform> ());
		Assert.False (StaticVariables.SthetoscopeUSe);
		Assert.False (Shown ("CircleHint"));
		Player.Wait (0.7f);
		// By 1.2 seconds after the drop, the tool is home and hidden, and EmptyBtn stays hidden.
		Assert.Equal (new Vector3 (-235, 99, 0), Position ("SthetoscopeTool"));
		Assert.False (Shown ("SthetoscopeTool"));
		Assert.False (Shown ("EmptyBtn"));
	}

	[Theory]
	[InlineData (0, "scene 3")]
	[InlineData (1, "scene 4")]
	public void NextLoadsTheCharactersSurgery (int character, string scene)
	{
		Load (2, character);
		Player.Script<TouchTools> ().NextButton ();
		Player.Wait (0.1f);
		// Character 0 leads to scene 3 and character 1 to scene 4, matched against the engine's
		// log line of the form scene, index, name.
		Assert.Contains (Engine.Log, l => l.StartsWith (scene));
	}

	[Fact]
	public void HomeClearsTheFlagsAndLoadsLevelSelection ()
	{
		Program.Stethoscope ();
		Assert.True (StaticVariables.SthetoscopeUSe);
		Player.Script<TouchTools> ().HomeBtn ();
		// The flags are cleared at once, while the scene load itself only happens in a later
		// frame.
		Assert.False (StaticVariables.SthetoscopeUSe);
		Player.Wait (0.1f);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (1, Count (Sound (13)));
	}
}

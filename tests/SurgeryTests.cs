/*
 * Tests the surgery scenes, scene 3 for character 0 and scene 4 for character 1, in play order.
 * The order is knife cuts, plucking tools and tweezer germs, then either zoom, knife, pump and
 * cream or clip, gripper, new liver and blood, and then Next. Each test loads a fresh scene and
 * replays earlier steps with Program helpers. It then drives the step under test with strokes,
 * drags and timed waits, and checks positions, tags, flags and logged sounds.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;

public class SurgeryTests
{
	/// <summary>
	/// Cuts grow along y, so the y scale shows how far a cut has gone.
	/// </summary>
	static float CutLength (string cut) { return Find (cut).transform.localScale.y; }

	static Vector3 Position (string name) { return Find (name).transform.localPosition; }

	/// <summary>
	/// The scene follows the character: 3 + 0 is scene 3, 3 + 1 is scene 4.
	/// </summary>
	static void UpToTheGerms (int character)
	{
		Load (3 + character, character);
		Program.Cuts ();
		Program.PluckingTools ();
	}

	[Fact]
	public void KnifeCutsInOrderOnlyWhileDraggedDown ()
	{
		Load (3);
		Player.Stroke ("knife1", 190, -1);
		// A 190 downward stroke nearly fills cut 1 without finishing it and leaves cut 2
		// untouched.
		Assert.InRange (CutLength ("cut1"), 0.9f, 1);
		Assert.Equal (0, CutLength ("cut2"));
		Player.Stroke ("knife1", 20, 1);
		Assert.InRange (CutLength ("cut1"), 0.9f, 1);
		// 20 more downward completes cut 1, so 210 in all finishes a cut, while the upward stroke
		// before it changed nothing.
		Player.Stroke ("knife1", 20, -1);
		Assert.True (StaticVariables.cut1Complete);
		Player.Stroke ("knife1", 210, -1);
		Assert.True (StaticVariables.cut2Complete);
		// Right after cut 2 a stroke starts nothing, and cut 3 only opens after a pause, with the
		// plucking tray locked until then.
		Player.Stroke ("knife1", 10, -1);
		Assert.Equal (0, CutLength ("cut3"));
		Assert.Equal ("NotMove", Find ("pluckingToolTray").tag);
		Player.Wait (1);
		Player.Stroke ("knife1", 210, -1);
		Assert.True (StaticVariables.cut3Complete);
		Assert.Equal ("NotMove", Find ("knife1").tag);
		Assert.Equal ("Untagged", Find ("pluckingToolTray").tag);
	}

	[Fact]
	public void PluckingTrayHandsOutThreeToolsThenTheGermsCome ()
	{
		Load (3);
		Program.Cuts ();
		Vector3[] spots = { new Vector3 (-105, -1, 0), new Vector3 (259, -16, 0), new Vector3 (60, -335, 0) };
		for (int i = 1; i <= 3; i++) {
			Player.Drag ("pluckingToolTray", "pluckingTool" + i, "pluckingColl" + i);
			Assert.Equal (spots [i - 1], Position ("pluckingTool" + i));
			Assert.True (Shown ("pluckingTool" + i));
			Assert.Null (Find ("pluckingTool" + i).GetComponent<BoxCollider2D> ());
			Assert.Equal ("NotMove", Find ("pluckingToolTray").tag);
			Player.Wait (0.1f);
			// Sound 4 is logged once per placed tool within 0.1 s.
			Assert.Equal (i, Count (Sound (4)));
			if (i == 3) break;
			Player.Wait (0.5f);
			Assert.Equal ("Untagged", Find ("pluckingToolTray").tag);
		}
		Assert.False (Shown ("germ1"));
		// 1.3 s after the third tool the germs start moving and the tweezer tray opens, while the
		// plucking tray stays locked.
		Player.Wait (1.3f);
		foreach (string germ in new[] { "germ1", "germ2" }) {
			Assert.True (Find (germ).GetComponent<insectAnim> ().enabled);
			Assert.True (Find (germ).GetComponent<insectMove> ().enabled);
		}
		Assert.Equal ("Untagged", Find ("tweezerToolTray").tag);
		Assert.Equal ("NotMove", Find ("pluckingToolTray").tag);
		Player.Wait (1.3f);
		Assert.Equal (new Vector3 (60, -454, 0), Position ("pluckingTool3"));
	}

	[Fact]
	public void PluckingToolLetGoElsewhereFliesHomeAndARegrabDuringItsReturnMovesNothing ()
	{
		Load (3);
		Program.Cuts ();
		TouchTools touch = Player.Script<TouchTools> ();
		RectTransform tray = Find ("pluckingToolTray").GetComponent<RectTransform> ();
		// Lets the tray go with no target, grabs it again 0.3 s into its return and ends that drag
		// 1 s later.
		Player.Drag ("pluckingToolTray");
		Player.Wait (0.3f);
		touch.BeginDrag (tray);
		Player.Wait (1);
		touch.Drag (tray);
		touch.EndDrag (tray);
		// Tool 1 stays hidden at its start spot, so the regrab placed nothing, and a proper drag
		// afterwards still attaches it.
		Assert.Equal (new Vector3 (-236, 332, 0), Position ("pluckingTool1"));
		Assert.False (Shown ("pluckingTool1"));
		Player.Drag ("pluckingToolTray", "pluckingTool1", "pluckingColl1");
		Assert.True (StaticVariables.pluckingTool1Attach);
	}

	[Theory]
	[InlineData (0, "zoomingToolTray")]
	[InlineData (1, "ClipToolTray")]
	public void TweezerPicksOneGermAtATimeAndBinsIt (int character, string nextTool)
	{
		UpToTheGerms (character);
		Image own = Find ("germ1").GetComponent<Image> (), wiggle = Find ("germ1").transform.GetChild (0).GetComponent<Image> ();
		Vector3 start = Position ("germ1");
		Player.Wait (0.2f);
		bool shown = own.enabled;
		Player.Wait (0.2f);
		// Between 0.2 s and 0.4 s the germ's own image flips, its child image shows the opposite
		// state and the germ has moved.
		Assert.NotEqual (shown, own.enabled);
		Assert.NotEqual (own.enabled, wiggle.enabled);
		Assert.NotEqual (start, Position ("germ1"));

		Player.Drag ("tweezerToolTray", "tweezerToolTray", "germ1");
		Assert.True (StaticVariables.tweezer1Use);
		Engine.Trigger (Find ("tweezerToolTray"), Find ("germ2"));
		// With germ 1 held, a touch on germ 2 is ignored.
		Assert.False (StaticVariables.tweezer2Use);
		Player.Wait (1.2f);
		Assert.Equal (1, Count (Sound (5)));
		Assert.False (own.enabled || wiggle.enabled);
		Assert.Equal (new Vector3 (-134, -377, 0), Position ("GermsTray"));
		Player.Drag ("tweezerToolTray", "tweezerToolTray", "GermsTray");
		Player.Wait (1.6f);
		Assert.Equal (-700, Position ("germ1").x);
		Assert.Equal (new Vector3 (-249, 110, 0), Position ("tweezerToolTray"));
		// The next tool depends on the character and stays locked until both germs are binned.
		Assert.Equal ("NotMove", Find (nextTool).tag);

		Program.PickGerm ("tweezerToolTray", "germ2", "GermsTray");
		Assert.Equal (-700, Position ("germ2").x);
		Assert.Equal ("Untagged", Find (nextTool).tag);
	}

	[Fact]
	public void ZoomScreenOpensAndClosesOnceItsGermsAreBinned ()
	{
		UpToTheGerms (0);
		Program.Germs ();
		Player.Drag ("zoomingToolTray", "zoomingToolTray", "zoomColl");
		Assert.True (Shown ("TransparentBg"));
		foreach (string germ in new[] { "germ1Zoom", "germ2Zoom" }) Assert.True (Find (germ).GetComponent<insectAnim> ().enabled);
		Player.Wait (0.1f);
		Program.PickGerm ("tweezerToolOnZoom", "germ1Zoom", "GermsTray1");
		// After one zoom germ the zoom screen remains and the knife tray is still locked.
		Assert.NotNull (Find ("secondScreen"));
		Assert.Equal ("NotMove", Find ("KnifeToolTray").tag);
		Program.PickGerm ("tweezerToolOnZoom", "germ2Zoom", "GermsTray1");
		// After the second, secondScreen can no longer be found, the backdrop is hidden and the
		// knife tray opens.
		Assert.Null (Find ("secondScreen"));
		Assert.False (Shown ("TransparentBg"));
		Assert.Equal ("Untagged", Find ("KnifeToolTray").tag);
	}

	[Fact]
	public void KnifePumpAndCreamFinishTheFirstCharacter ()
	{
		UpToTheGerms (0);
		Program.Germs ();
		Program.Zoom ();
		Player.Drag ("KnifeToolTray", "KnifeToolTray", "LiverColl");
		Player.Wait (1.6f);
		Assert.Equal (1, Count (Sound (12)));
		Assert.Equal (1, CutLength ("liverCut"), 3);
		Assert.Equal ("Untagged", Find ("pumpToolTray").tag);
		Player.Wait (2);

		Player.Drag ("pumpToolTray", "pump1", "PumpColl");
		Transform pump = Find ("pump1").transform;
		// Pump children 1 to 3 are drawn one after another, 0.4 s apart.
		for (int frame = 1; frame <= 3; frame++) {
			Assert.False (pump.GetChild (frame).GetComponent<Image> ().enabled);
			Player.Wait (0.4f);
			Assert.True (pump.GetChild (frame).GetComponent<Image> ().enabled);
		}
		Assert.Equal (1, Count (Sound (6)));
		Assert.Equal ("NotMove", Find ("creamToolTray").tag);
		Player.Wait (1);
		Assert.Equal ("Untagged", Find ("creamToolTray").tag);

		Player.Drag ("creamToolTray", "creamToolMove", "PumpColl");
		Player.Wait (0.1f);
		Assert.Equal (1, Count (Sound (7)));
		// Cream on the pump spot removes its collider, and Next appears 3.5 s later once the tube
		// has faded to alpha 0.
		Assert.Null (Find ("PumpColl").GetComponent<BoxCollider2D> ());
		Assert.False (Shown ("NextBtn"));
		Player.Wait (3.5f);
		Assert.Equal (0, Find ("tube").GetComponent<Image> ().alpha);
		Assert.True (Shown ("NextBtn"));
	}

	[Fact]
	public void ClipGripperNewLiverAndBloodFinishTheSecondCharacter ()
	{
		UpToTheGerms (1);
		Program.Germs ();
		Player.Drag ("ClipToolTray", "ClipToolTray", "ClipColl");
		Assert.Equal ("Untagged", Find ("GripperToolTray").tag);
		Player.Drag ("GripperToolTray", "GripperToolTray", "Liver");
		Assert.True (StaticVariables.LiverClip);
		Assert.False (Shown ("Liver"));
		Player.Wait (1.2f);
		Assert.Equal (new Vector3 (121, -377, 0), Position ("LiverTray"));
		Player.Drag ("GripperToolTray", "GripperToolTray", "LiverTray");
		Player.Wait (1.6f);
		// The old liver ends at x 760, and 1.1 s later the replacement stands at (63, -333, 0).
		Assert.Equal (760, Position ("Liver").x);
		Player.Wait (1.1f);
		Assert.Equal (new Vector3 (63, -333, 0), Position ("LiverWithOutBlood"));

		Player.Drag ("LiverWithOutBlood", "LiverWithOutBlood", "LiverWithoutColl");
		Assert.Equal ("Untagged", Find ("BloodBottleToolTray").tag);
		Player.Drag ("BloodBottleToolTray", "BloodBottleToolTray", "BloodColl");
		Player.Wait (1.4f);
		// The blood bottle sound comes between 1.4 s and 1.6 s after the drop.
		Assert.Equal (0, Count (Sound (8)));
		Player.Wait (0.2f);
		Assert.Equal (1, Count (Sound (8)));
		Assert.False (Shown ("NextBtn"));
		Player.Wait (1.5f);
		Assert.True (Find ("LiverWithOutBlood").transform.GetChild (0).GetComponent<Image> ().enabled);
		Assert.True (Shown ("NextBtn"));
		Player.Wait (8);
		Assert.Equal (0, Find ("blood").transform.localScale.y);
	}

	[Fact]
	public void NextLoadsTheStitches ()
	{
		Load (3);
		Player.Script<TouchTools> ().NextButton2 ();
		Player.Wait (0.1f);
		// The load is checked through the engine log line beginning with scene 5.
		Assert.Contains (Engine.Log, l => l.StartsWith ("scene 5"));
	}
}

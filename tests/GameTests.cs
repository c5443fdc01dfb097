/*
 * Plays the game through Program.Run with the same commands the host reads, capturing standard
 * output for the texts that show prints and checking objects found by name. The engine, input,
 * time, saved prefs and some game scripts keep static state across tests, so parallel runs are
 * switched off and the constructor resets what each test relies on. Every test loads a scene
 * before reading any object, and that load's Settle clears the previous test's objects and
 * contacts.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test plays commands through the example host, as a player would, on a fresh save.
/// </summary>
public class GameTests {
	/// <summary>
	/// xUnit makes a new instance per test, so this runs before each one; canvascontroller's two
	/// indexes are static and would otherwise carry an earlier test's choices over.
	/// </summary>
	public GameTests () {
		PlayerPrefs.saved.Clear ();
		Input.axes.Clear ();
		Input.buttons.Clear ();
		Input.touchCount = 0;
		Time.timeScale = 1;
		canvascontroller.positionint = 0;
		canvascontroller.camint = 0;
	}

	static string Play (params string[] lines) {
		StringWriter output = new StringWriter ();
		// Each call swaps in a fresh writer, so the returned text holds only what these lines
		// printed.
		Console.SetOut (output);
		foreach (string line in lines) {
			Program.Run (line);
		}
		return output.ToString ();
	}

	static T Script<T> (string name) {
		return Program.Find (name).GetComponent<T> ();
	}

	static Vector3 Place (string name) {
		return Program.Find (name).transform.position;
	}

	// The glider flies from its start point.
	[Fact]
	public void GliderFlies () {
		Play ("load glider");
		Vector3 start = Place ("a");
		Assert.Equal (Place ("pos1"), start);
		// The axis stays at 1 for the rest of the test; 50 frames are 1 second at the stub's 0.02
		// s step.
		Play ("axis Horizontal 1", "frames 50");
		Assert.True (start.y - Place ("a").y > 1);
		Assert.NotEqual (0f, Program.Find ("a").transform.eulerAngles.z);
		Assert.True (Script<Rigidbody> ("a").velocity.magnitude > 1);
	}

	// The early sessions start on wing 2; later the saved wing stays.
	[Fact]
	public void WingChoiceIsSavedAndKeptAfterTheFirstSessions () {
		Play ("load glider", "press a wung1");
		Glider glider = Script<Glider> ("a");
		// The host starts the glider with down 10 and forward 5, so these values come from the
		// wing 1 choice.
		Assert.Equal ((1, 20f, 4), (PlayerPrefs.GetInt ("wing"), glider.down, glider.forward));
		Assert.Equal (Color.green, Script<Button> ("w1").colors.normalColor);
		Assert.Equal (Color.clear, Script<Button> ("w2").colors.normalColor);
		Assert.True (Program.Find ("wing1").activeSelf && !Program.Find ("wing2").activeSelf);
		Play ("load glider");
		// The next session goes back to wing 2 even though wing 1 was chosen.
		Assert.Equal (2, PlayerPrefs.GetInt ("wing"));
		// The wing 3 chosen in the third session is kept on the fourth load.
		Play ("load glider", "press a wung3", "load glider");
		Assert.Equal ((3, 7f), (PlayerPrefs.GetInt ("wing"), Script<Glider> ("a").down));
	}

	// Proximity is banked on leaving the zone; a spin scores 360; the message hides.
	[Fact]
	public void SpinsAndProximityScore () {
		// The glider turns for 100 frames, then stays 10 frames inside the terrain trigger before
		// the score is read.
		Assert.Contains ("Proximity 10", Play ("load glider", "axis Horizontal 1", "frames 100", "enter terrain", "frames 10", "show"));
		Assert.Contains ("Points: 10", Play ("leave terrain", "show"));
		Assert.False (Program.Find ("proximity").activeSelf);
		string spun = Play ("frames 50", "show");
		Assert.Contains ("Points: 370", spun);
		Assert.Contains ("360!", spun);
		Assert.Equal (1, points.loopcount);
		// 51 more frames, just over one second, hide the 360 message.
		Assert.DoesNotContain ("360!", Play ("frames 51", "show"));
	}

	[Fact]
	public void SpinWhileProximityShowsScoresDouble () {
		Play ("load glider", "axis Horizontal 1", "frames 100", "enter terrain", "frames 60");
		// Holding the proximity zone through the spin gives 720 rather than the 360 of a spin
		// alone.
		Assert.Equal (720, points.pointer);
	}

	[Fact]
	public void TouchingTheGroundDropsTheUnbankedProximity () {
		// No axis is set here; the hit with impulse 5 comes while the trigger contact is still
		// kept.
		Play ("load glider", "frames 150", "enter terrain", "frames 10", "hit terrain 5", "frames 1", "leave terrain");
		Assert.Equal ((0, 0), (points.proxpointer, points.pointer));
		Assert.False (Program.Find ("proximity").activeSelf);
	}

	// Each ring scores more than the last and is saved as passed.
	[Fact]
	public void RingsScoreMoreEachTime () {
		string first = Play ("load glider", "enter ring1", "show");
		// The first ring gives 500; the second raises the total to 1500, so it is worth 1000.
		Assert.Contains ("Points: 500", first);
		Assert.Contains ("Ring X1", first);
		Assert.Equal (1, PlayerPrefs.GetInt ("ring1"));
		Assert.DoesNotContain ("Ring X1", Play ("leave ring1", "frames 101", "show"));
		Assert.Contains ("Points: 1500", Play ("enter ring2", "show"));
	}

	[Fact]
	public void RingWhileTheRingMessageShowsScoresNothing () {
		// ring2 is entered while the first ring's message still shows, so the total stays 500 and
		// one ring is counted.
		Assert.Contains ("Points: 500", Play ("load glider", "enter ring1", "enter ring2", "show"));
		Assert.Equal (1, points.ringnum1);
	}

	// A hard contact crashes, the results show, a click reloads the world.
	[Fact]
	public void CrashShowsTheResultAndAClickReloads () {
		// 201 frames pass the first 200, in which contacts are ignored; then a ring for 500
		// points, a hard hit with impulse 40, and 76 frames, 1.52 s, before the results are read.
		string result = Play ("load glider", "frames 201", "enter ring1", "hit terrain 40", "frames 76", "show");
		Assert.Contains ("Crashed", result);
		Assert.Contains ("Score: 500", result);
		Assert.Contains ("Highscore: 500", result);
		// The click lasts one frame and the reload is settled at that frame's end, so the fresh
		// world shows zero points and the saved play count is 2.
		Assert.Contains ("Points: 0", Play ("click", "frames 1", "show"));
		Assert.Equal (2, PlayerPrefs.GetInt ("played"));
	}

	[Fact]
	public void ContactInTheFirst200FramesIsIgnored () {
		Play ("load glider", "frames 10", "hit terrain 40", "leave terrain", "frames 100");
		// Neither the reset flag nor the tap-to-fly-again message appears after a contact at frame
		// 10.
		Assert.False (Script<groundcheck> ("a").levelreset || Program.Find ("reseter").activeSelf);
	}

	[Fact]
	public void SoftLowContactLands () {
		// After 350 frames a hit with impulse 5 counts as a landing, not a crash.
		string result = Play ("load glider", "frames 350", "hit terrain 5", "frames 76", "show");
		Assert.Contains ("Landed", result);
		Assert.DoesNotContain ("Crashed", result);
	}

	[Fact]
	public void EachWorldKeepsItsOwnHighscore () {
		Play ("load sglider", "frames 201", "enter ring1", "hit terrain 40", "frames 76");
		// sglider saves its highscore under 2highscore and leaves glider's highscore key at 0.
		Assert.Equal ((500, 0), (PlayerPrefs.GetInt ("2highscore"), PlayerPrefs.GetInt ("highscore")));
	}

	// The world's records are saved and shown; the ring counter counts the passed rings.
	[Fact]
	public void RecordsAreSavedAndShown () {
		// One run with a loop, a proximity of 10 and one ring; the records are read after the next
		// load.
		Play ("load glider", "axis Horizontal 1", "frames 100", "enter terrain", "frames 10", "leave terrain", "enter ring1", "frames 50");
		string shown = Play ("load glider", "press canvas ringcounter", "show");
		Assert.Contains ("Most Loops: 1", shown);
		Assert.Contains ("Longest Proximity: 10", shown);
		Assert.Contains ("Most Rings: 1", shown);
		Assert.Contains ("Total Rings Collected: 1 / 3", shown);
	}

	// The objectives are ticked from the records, and all three unlock the next world.
	[Fact]
	public void ObjectivesUnlockTheNextWorld () {
		// Records preset to meet the first world's three objectives before it loads.
		PlayerPrefs.SetInt ("mostringglider", 3);
		PlayerPrefs.SetInt ("loopsglider", 3);
		PlayerPrefs.SetInt ("highscore", 2001);
		string shown = Play ("load glider", "frames 1", "show");
		Assert.Contains ("☑  Loop twice in one run", shown);
		Assert.Contains ("New world unlocked", shown);
		Assert.Equal (1, PlayerPrefs.GetInt ("level2"));
		// The same for the snow world, then the autumn world, whose loop and score objectives are
		// checked as shown.
		PlayerPrefs.SetInt ("mostringsglider", 3);
		PlayerPrefs.SetInt ("loopssglider", 5);
		PlayerPrefs.SetInt ("2highscore", 4001);
		Play ("load sglider", "frames 1");
		Assert.Equal (1, PlayerPrefs.GetInt ("level3"));
		PlayerPrefs.SetInt ("loopsaglider", 7);
		PlayerPrefs.SetInt ("3highscore", 6001);
		string autumn = Play ("load aglider", "frames 1", "show");
		Assert.Contains ("☑  Loop six times in one run", autumn);
		Assert.Contains ("Score over 6000", autumn);
	}

	[Fact]
	public void TwoObjectivesUnlockNothing () {
		PlayerPrefs.SetInt ("mostringglider", 3);
		PlayerPrefs.SetInt ("loopsglider", 3);
		// Two of three records met: level2 stays locked and the unlock message stays hidden.
		Play ("load glider", "frames 1");
		Assert.Equal (0, PlayerPrefs.GetInt ("level2"));
		Assert.False (Program.Find ("newlevel").activeSelf);
	}

	// The canvas sets the start position and camera for the next load, and loads worlds.
	[Fact]
	public void CanvasChoosesStartCameraAndWorld () {
		PlayerPrefs.SetInt ("level2", 1);
		// Starting from the reset index, two presses show Position 3; the choice applies on the
		// next load.
		Assert.Contains ("Position: 3", Play ("load glider", "press canvas posswitcher", "press canvas posswitcher", "show"));
		Assert.Contains ("Camera: First", Play ("press canvas firstperson", "show"));
		Play ("load glider");
		Assert.Equal (Place ("pos3"), Place ("a"));
		Assert.Equal (new Vector3 (0, 0, 0.1f), Program.Find ("cam").transform.localPosition);
		Assert.True (Program.Find ("but1").activeSelf && !Program.Find ("but2").activeSelf);
		Play ("press canvas Snow", "frames 1");
		Assert.Equal ("sglider", Application.loadedLevelName);
	}

	[Fact]
	public void OptionsPanelPausesAndItsExitResumes () {
		Play ("load glider", "frames 10", "press canvas optioner");
		Vector3 paused = Place ("a");
		// The position holding still over 10 frames shows time stopped; with timeScale 0
		// Engine.Frame skips FixedUpdate and the physics step.
		Assert.Contains ("Options", Play ("frames 10", "show"));
		Assert.Equal (paused, Place ("a"));
		Play ("press canvas optionsexit", "frames 1");
		Assert.NotEqual (paused, Place ("a"));
		Assert.False (Program.Find ("options").activeSelf);
	}

	// The main menu shows the snow world once unlocked, pauses for its options, loads worlds.
	[Fact]
	public void MenuLoadsWorlds () {
		Play ("load menu", "frames 1");
		Assert.False (Program.Find ("but1").activeSelf);
		PlayerPrefs.SetInt ("level2", 1);
		Assert.Contains ("Snow", Play ("frames 1", "press canvas roptioner", "show"));
		Assert.Equal (0, Time.timeScale);
		Play ("press canvas optionsexit");
		Assert.Equal (1, Time.timeScale);
		Play ("press canvas ok", "frames 1");
		Assert.Equal ("glider", Application.loadedLevelName);
		// ok loads glider and ok1 sglider, each settled by the next frame.
		Play ("load menu", "press canvas ok1", "frames 1");
		Assert.Equal ("sglider", Application.loadedLevelName);
	}

	// The controller choice switches head tracking and the joysticks, and is saved.
	[Fact]
	public void ControllerChoiceIsSaved () {
		Assert.Contains ("Joysticks", Play ("load glider", "press cam controlers", "show"));
		// enabled is the stub's MonoBehaviour flag, turned off when the touch controls are chosen.
		Assert.False (Script<CardboardHead> ("cam").enabled);
		Assert.Equal (1, PlayerPrefs.GetInt ("controller"));
	}

	[Fact]
	public void SavedControllerIsRestoredAndTheNextPressReturnsToVR () {
		PlayerPrefs.SetInt ("controller", 1);
		Assert.Contains ("Controller: Touch", Play ("load glider", "show"));
		Assert.Contains ("Controller: VR", Play ("press cam controlers", "show"));
		Assert.True (Script<CardboardHead> ("cam").enabled);
	}

	// The wind is louder with speed and higher while turning.
	[Fact]
	public void WindFollowsSpeedAndTurning () {
		Play ("load glider", "frames 50");
		AudioSource audio = Script<AudioSource> ("a");
		// Volume and pitch are compared exactly with speed over 50, read after the same frame.
		float speed = Script<Rigidbody> ("a").velocity.magnitude / 50f;
		Assert.Equal ((speed, 1 + speed), (audio.volume, audio.pitch));
		Play ("axis Horizontal 1", "frames 100");
		Assert.True (audio.pitch > 1 + Script<Rigidbody> ("a").velocity.magnitude / 50f);
	}

	// The runner runs, steers, jumps on a button or a touch, and falls back.
	[Fact]
	public void RunnerRunsSteersAndJumps () {
		Play ("load endlesswave", "frames 10");
		Assert.True (Place ("runner").x > 1);
		Play ("axis Vertical 1", "button Jump 1", "frames 5");
		Assert.True (Place ("runner").y > 0 && Place ("runner").z > 0);
		Play ("button Jump 0", "frames 50");
		// CharacterController stops the fall at height 0, so the runner lands on exactly 0.
		Assert.Equal (0, Place ("runner").y);
		Play ("touch 1", "frames 5");
		Assert.True (Place ("runner").y > 0);
	}

	// The stretched object keeps its scale.
	[Fact]
	public void StretchKeepsItsScale () {
		Play ("load glider");
		Program.Find ("stretch").transform.localScale = new Vector3 (2, 2, 2);
		Play ("frames 1");
		// One frame turns the scale set to 2 back to (1, 1, 100).
		Assert.Equal (new Vector3 (1, 1, 100), Program.Find ("stretch").transform.localScale);
	}
}

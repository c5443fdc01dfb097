// The example host: plays the engine's part for the game's scripts. It builds each scene's objects
// from the real classes, wires their fields as the scene in the editor would, runs frames, and
// takes the player's input as typed commands on standard input (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program {
	/// <summary>
	/// The only names load accepts; any other throws and the line is reported.
	/// </summary>
	static string[] scenes = { "menu", "glider", "sglider", "aglider", "endlesswave" };

	/// <summary>
	/// Runs before Program's first use, from Main or from a test, so Engine.Settle can always call
	/// Build to make a loaded scene.
	/// </summary>
	static Program () {
		Engine.build = Build;
	}

	public static void Main () {
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Run (line);
		}
	}

	/// <summary>
	/// Carries out one command; a line it cannot read is reported on standard error and skipped.
	/// </summary>
	public static void Run (string line) {
		// A null separator splits on any whitespace; blank lines and lines whose first word starts
		// with # do nothing.
		string[] words = line.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words [0].StartsWith ("#")) {
			return;
		}
		try {
			Do (words);
		} catch (Exception e) when (!(e is TargetInvocationException)) {
			Console.Error.WriteLine ("cannot read '" + line + "': " + e.Message);
		}
	}

	static void Do (string[] words) {
		switch (words [0]) {
		case "load":
			if (!scenes.Contains (words [1])) {
				throw new ArgumentException ("no such scene");
			}
			// LoadScene only marks the scene pending; Settle builds it at once, so the next
			// command sees its objects before any frame has run.
			SceneManager.LoadScene (words [1]);
			Engine.Settle ();
			break;
		case "frames":
			for (int i = int.Parse (words [1]); i > 0; i--) {
				Engine.Frame ();
			}
			break;
		case "axis":
			// The value stays for every later frame until set again.
			Input.axes [words [1]] = Number (words [2]);
			break;
		case "button":
			Input.buttons [words [1]] = int.Parse (words [2]) == 1;
			break;
		case "touch":
			Input.touchCount = int.Parse (words [1]);
			break;
		case "click":
			// Engine.Frame clears this at the end of the next frame, so one click reaches one
			// frame only.
			Input.mouseDown = true;
			break;
		case "press":
			// Uses the first script with a public method of that name; Invoke passes no arguments,
			// so that method must take none.
			MonoBehaviour script = Find (words [1]).GetComponents<MonoBehaviour> ().First (s => s.GetType ().GetMethod (words [2]) != null);
			script.GetType ().GetMethod (words [2]).Invoke (script, null);
			break;
		case "enter":
		case "hit":
			// The player is always side a; hit makes a collision whose impulse is the given number
			// along up.
			Contact contact = new Contact { a = Player (), b = Find (words [1]), trigger = words [0] == "enter" };
			if (!contact.trigger) {
				contact.impulse = Number (words [2]);
			}
			// After Enter the contact is kept, so each frame with time running sends Stay until a
			// leave command.
			contact.Send ("Enter");
			Engine.contacts.Add (contact);
			break;
		case "leave":
			// Matches the first kept contact by the other object's name, of either kind; with
			// none, First throws and the line is reported.
			Contact left = Engine.contacts.First (c => c.b.name == words [1]);
			left.Send ("Exit");
			Engine.contacts.Remove (left);
			break;
		case "show":
			foreach (Text text in Engine.objects.Where (o => o.activeSelf).Select (o => o.GetComponent<Text> ())) {
				if (text != null && text.text != "") {
					Console.WriteLine (text.text);
				}
			}
			GameObject player = Player ();
			if (player != null) {
				Console.WriteLine ("{0} at {1}, angles {2}, speed {3:F1}", player.name, player.transform.position, player.transform.eulerAngles, player.GetComponent<Rigidbody> ().velocity.magnitude);
			}
			break;
		case "prefs":
			foreach (var saved in PlayerPrefs.saved) {
				Console.WriteLine (saved.Key + " = " + saved.Value);
			}
			break;
		default:
			throw new ArgumentException ("no such command");
		}
	}

	static float Number (string word) {
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	public static GameObject Find (string name) {
		return Engine.objects.First (o => o.name == name);
	}

	static GameObject Player () {
		// a is the glider in the three worlds and runner the endless scene's player; the menu has
		// neither, so show prints no status line there.
		return Engine.objects.FirstOrDefault (o => o.name == "a" || o.name == "runner");
	}

	/// <summary>
	/// Sets a script's field by name, as the scene file does.
	/// </summary>
	static void Set (object script, string field, object value) {
		// GetField sees public instance fields only; an unknown name gives null and throws.
		script.GetType ().GetField (field).SetValue (script, value);
	}

	static GameObject Make (string name, string caption = null, bool active = true) {
		// The constructor adds the object to Engine.objects, so creation order is the order of the
		// messages each frame and of show.
		GameObject o = new GameObject (name);
		if (caption != null) {
			o.AddComponent<Text> ().text = caption;
		}
		// Until a script activates it, an inactive object gets no frame messages and is not
		// printed.
		o.SetActive (active);
		return o;
	}

	static Text Label (string name, string caption = "") {
		return Make (name, caption).GetComponent<Text> ();
	}

	static GameObject Solid (string name, string tag) {
		GameObject o = Make (name);
		// FindGameObjectsWithTag matches this tag; a trigger contact passes this collider to the
		// player's OnTrigger methods.
		o.tag = tag;
		o.AddComponent<Collider> ();
		return o;
	}

	/// <summary>
	/// Called by Engine.Settle after it has cleared the objects and contacts.
	/// </summary>
	static void Build (string scene) {
		if (scene == "menu") {
			canv menu = Make ("canvas").AddComponent<canv> ();
			menu.but1 = Make ("but1", "Snow", false);
			menu.roptions = Make ("roptions", "Options", false);
			Cam (null);
		} else if (scene == "endlesswave") {
			GameObject runner = Make ("runner");
			runner.AddComponent<CharacterController> ();
			runner.AddComponent<PlayerMovement> ();
			runner.AddComponent<Rigidbody> ();
			runner.AddComponent<Collider> ();
			Results (runner.AddComponent<groundcheck> ());
			Solid ("terrain", "terrain");
		} else {
			// glider, sglider and aglider share this layout and differ only in the level script
			// chosen in World.
			World (scene);
		}
	}

	static GameObject Cam (GameObject player) {
		GameObject cam = Make ("cam");
		cam.AddComponent<Camera> ();
		cam.AddComponent<CardboardHead> ();
		controlergui controls = cam.AddComponent<controlergui> ();
		controls.tex = Label ("controller");
		controls.player = player;
		controls.joysticks = Make ("joysticks", "Joysticks", false);
		return cam;
	}

	static void Results (groundcheck check) {
		check.crasher = Make ("crasher", "Crashed", false);
		check.notcrasher = Make ("notcrasher", "Landed", false);
		check.reseter = Make ("reseter", "Tap to fly again", false);
		check.scoretex = Label ("score");
		check.hightex = Label ("highscore");
	}

	static void World (string scene) {
		GameObject a = Make ("a");
		Rigidbody body = a.AddComponent<Rigidbody> ();
		a.AddComponent<Collider> ();
		AudioSource audio = a.AddComponent<AudioSource> ();
		Glider glider = a.AddComponent<Glider> ();
		glider.forward = 5;
		glider.down = 10f;
		for (int i = 1; i <= 3; i++) {
			// Set by name because the field names wing1 to wing3 and w1 to w3 are built in the
			// loop.
			Set (glider, "wing" + i, Make ("wing" + i, "Wing " + i));
			Set (glider, "w" + i, Make ("w" + i).AddComponent<Button> ());
		}
		points score = a.AddComponent<points> ();
		score.tex = Label ("points", "Points: 0");
		score.proximitytext = Make ("proximity", "", false);
		// proximitytex is the Text on proximitytext, so both fields reach one object.
		score.proximitytex = score.proximitytext.GetComponent<Text> ();
		score.threesixytext = Make ("threesixty", "360!", false);
		score.ringtext = Make ("ringtext", "", false);
		score.fliptext = Make ("fliptext", "Flip!", false);
		score.looptext = Make ("looptext", "Loop!", false);
		Results (a.AddComponent<groundcheck> ());
		windnoise wind = a.AddComponent<windnoise> ();
		wind.audio = audio;
		wind.riger = body;

		GameObject canvas = Make ("canvas");
		canvascontroller controller = canvas.AddComponent<canvascontroller> ();
		controller.player = a;
		controller.cam = Cam (a);
		foreach (string panel in new [] { "options", "loptions", "roptions", "eoptions", "zoptions" }) {
			Set (controller, panel, Make (panel, "Options", false));
		}
		for (int i = 1; i <= 4; i++) {
			GameObject spot = Make ("pos" + i);
			// pos1 is at (100, 100, 0) facing yaw 0, pos4 at (400, 130, 0) facing yaw 270.
			spot.transform.position = new Vector3 (100 * i, 90 + 10 * i, 0);
			spot.transform.rotation = Quaternion.Euler (0, 90 * (i - 1), 0);
			Set (controller, "pos" + i, spot);
		}
		controller.tex = Label ("position");
		controller.camtex = Label ("camera", "Camera");
		controller.but1 = Make ("but1", "Snow", false);
		controller.but2 = Make ("but2", "Autumn", false);
		objectives records = canvas.AddComponent<objectives> ();
		records.rings = Label ("ringcount");
		records.loops = Label ("loops");
		records.prox = Label ("prox");
		records.collectrings = Label ("mostrings");
		// glider gets level1obj, sglider level2obj, and any other world, here aglider, level3obj.
		Component level = scene == "glider" ? canvas.AddComponent<level1obj> () : scene == "sglider" ? canvas.AddComponent<level2obj> () : canvas.AddComponent<level3obj> ();
		for (int i = 1; i <= 3; i++) {
			Set (level, "check" + i, Label ("check" + i, "☐  Objective " + i));
		}
		Set (level, "newlevel", Make ("newlevel", "New world unlocked", false));

		for (int i = 1; i <= 3; i++) {
			rings ring = Solid ("ring" + i, "ring").AddComponent<rings> ();
			// Every ring shares the points script's ring message and points label objects.
			ring.ringtext = score.ringtext;
			ring.tex = score.tex;
		}
		Solid ("terrain", "terrain");
		GameObject stretch = Make ("stretch");
		stretch.AddComponent<scaller> ().me = stretch;
	}
}

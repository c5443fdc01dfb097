using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test plays commands through the example host, as a player would, on a fresh save.
/// </summary>
public class GameTests {
	public GameTests () {
		PlayerPrefs.saved.Clear ();
		Input.axes.Clear ();
		Input.buttons.Clear ();
		Input.touchCount = 0;
		canvascontroller.positionint = 0;
		canvascontroller.camint = 0;
	}

	static string Play (params string[] lines) {
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		foreach (string line in lines) {
			Program.Run (line);
		}
		return output.ToString ();
	}

	static T Script<T> (string name) {
		return Program.Find (name).GetComponent<T> ();
	}

	[Fact]
	public void GliderFlies () {
		Play ("load glider");
		Vector3 start = Program.Find ("a").transform.position;
		Play ("axis Horizontal 1", "frames 50");
		Transform glider = Program.Find ("a").transform;
		Assert.NotEqual (start, glider.position);
		Assert.True (start.y - glider.position.y > 1);
		Assert.NotEqual (0f, glider.eulerAngles.z);
		Assert.True (Script<Rigidbody> ("a").velocity.magnitude > 1);
	}
}

/*
 * In-scene controller for the glider levels. On Start it shows the unlocked level buttons, counts
 * plays in PlayerPrefs, may show an ad, and places the camera and player from two static settings.
 * The static positionint and camint outlive scene loads, so firstperson and posswitcher change
 * what the next Start applies. posswitcher only updates the label, and the player moves on the
 * next load through reset or a level button. The five panel pairs share Time.timeScale: each
 * toggler pauses the game while its panel is open, and each exit method closes the panel and
 * resumes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class canvascontroller : MonoBehaviour {
	public GameObject options;
	public bool optswitchl;
	public GameObject loptions;
	public bool loptswitchl;
	public GameObject roptions;
	public bool roptswitchl;
	public GameObject eoptions;
	public bool eoptswitchl;
	public GameObject zoptions;
	public bool zoptswitchl;
	public GameObject player;
	public static int positionint;
	public static int camint;
	public GameObject pos1,pos2,pos3,pos4;
	public Text tex;
	public int rando;
	public Text camtex;
	public GameObject but1,but2;
	public GameObject cam;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("level2") == 1) {
			but1.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("level3") == 1) {
			but2.SetActive (true);
		}
		// This runs on every Start, so "played" counts scene loads, not sessions, and the check
		// for 1 below holds only on the very first load.
		PlayerPrefs.SetInt ("played", PlayerPrefs.GetInt ("played") + 1);
		// Integer Random.Range excludes the max and gives 0 to 4, so rando == 1 is a one-in-five
		// chance once "played" exceeds 5 and VR mode is off.
		rando = Random.Range (0, 5);
		if (PlayerPrefs.GetInt ("played") > 5) {
			if (rando == 1) {
				if (Cardboard.SDK.VRModeEnabled == false) {
					if (Advertisement.IsReady ()) {
						Advertisement.Show ();
					}
				}
			}
		}
		if (camint == 1) {
			cam.transform.localPosition = new Vector3 (0, 0, 0.1f);
		} else {
			cam.transform.localPosition = new Vector3 (0, 1.119f, -1.29f);
		}
		// An unset static starts at 0, and mapping it to 1 makes position 1 the default spawn.
		if (positionint == 0) {
			positionint = 1;
		}
		if (positionint == 1) {
			tex.text = "Position: 1";
			player.transform.position = pos1.transform.position;
			player.transform.rotation = pos1.transform.rotation;
		}
		if (positionint == 2) {
			tex.text = "Position: 2";
			player.transform.position = pos2.transform.position;
			player.transform.rotation = pos2.transform.rotation;
		}
		if (positionint == 3) {
			tex.text = "Position: 3";
			player.transform.position = pos3.transform.position;
			player.transform.rotation = pos3.transform.rotation;
		}
		if (positionint == 4) {
			tex.text = "Position: 4";
			player.transform.position = pos4.transform.position;
			player.transform.rotation = pos4.transform.rotation;
		}
		if (PlayerPrefs.GetInt ("played") == 1) {
			PlayerPrefs.SetInt ("wing", 2);
		}
	}
	public void firstperson(){
		// Only 0 and 1 are ever assigned, so this if/else-if pair always toggles. The value 1 is
		// first person, at the camera's near-origin offset.
		if (camint == 1) {
			cam.transform.localPosition = new Vector3 (0, 1.119f, -1.29f);
			camtex.text = "Camera: Third";
			camint = 0;
		}
		else if (camint == 0) {
			cam.transform.localPosition = new Vector3 (0, 0, 0.1f);
			camtex.text = "Camera: First";
			camint = 1;	
		}
	}
	// Update is called once per frame
	void Update () {

	}
	public void reset(){
		// Reloads whichever of the three glider scenes is current, and does nothing in any other
		// scene.
		if (Application.loadedLevelName == "glider") {
			SceneManager.LoadScene ("glider");
		}
		if (Application.loadedLevelName == "sglider") {
			SceneManager.LoadScene ("sglider");
		}
		if (Application.loadedLevelName == "aglider") {
			SceneManager.LoadScene ("aglider");
		}
	}
	public void Island(){
		SceneManager.LoadScene ("glider");
	}
	public void menu(){
		SceneManager.LoadScene ("menu");
	}
	public void Snow(){
		SceneManager.LoadScene ("sglider");
	}
	public void Autum(){
		SceneManager.LoadScene ("aglider");
	}
	public void sreset(){
		SceneManager.LoadScene ("sglider");
	}
	public void posswitcher(){
		// Cycles 1→2→3→4→1: from 4 the increment gives 5, which wraps to 1.
		positionint++;
		if (positionint == 5) {
			positionint = 1;
		}
		if (positionint == 1) {
			tex.text = "Position: 1";
		}
		if (positionint == 2) {
			tex.text = "Position: 2";
		}
		if (positionint == 3) {
			tex.text = "Position: 3";
		}
		if (positionint == 4) {
			tex.text = "Position: 4";
		}
	}
	public void optioner(){
		optswitchl = !optswitchl;
		// All togglers share the one global timeScale. If two panels are open and one is closed,
		// timeScale goes back to 1 while the other panel stays shown.
		if (optswitchl == true) {
			Time.timeScale = 0;
			options.SetActive (true);

		}
		else {
			Time.timeScale = 1;

			options.SetActive (false);
		}

	}
	public void optionsexit(){
		optswitchl = false;
		Time.timeScale = 1;
		options.SetActive (false);
	}
	public void loptioner(){
		loptswitchl = !loptswitchl;
		if (loptswitchl == true) {
			Time.timeScale = 0;
			loptions.SetActive (true);

		}
		else {
			Time.timeScale = 1;

			loptions.SetActive (false);
		}

	}
	public void loptionsexit(){
		loptswitchl = false;
		Time.timeScale = 1;
		loptions.SetActive (false);
	}
	public void roptioner(){
		roptswitchl = !roptswitchl;
		if (roptswitchl == true) {
			Time.timeScale = 0;
			roptions.SetActive (true);

		}
		else {
			Time.timeScale = 1;

			roptions.SetActive (false);
		}
		
	}
	public void roptionsexit(){
		roptswitchl = false;
		Time.timeScale = 1;
		roptions.SetActive (false);
	}
	public void eoptioner(){
		eoptswitchl = !eoptswitchl;
		if (eoptswitchl == true) {
			Time.timeScale = 0;
			eoptions.SetActive (true);

		}
		else {
			Time.timeScale = 1;

			eoptions.SetActive (false);
		}

	}
	public void eoptionsexit(){
		eoptswitchl = false;
		Time.timeScale = 1;
		eoptions.SetActive (false);
	}
	public void zoptioner(){
		zoptswitchl = !zoptswitchl;
		if (zoptswitchl == true) {
			Time.timeScale = 0;
			zoptions.SetActive (true);

		}
		else {
			Time.timeScale = 1;

			zoptions.SetActive (false);
		}

	}
	public void zoptionsexit(){
		zoptswitchl = false;
		Time.timeScale = 1;
		zoptions.SetActive (false);
	}
}

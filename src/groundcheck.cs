/*
 * Watches the glider's touchdown. A terrain collision that qualifies sets levelreset, and Update
 * then waits more than 75 frames before showing the result panel. After that it saves a per-scene
 * highscore from points.pointer and reloads the scene on a tap.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class groundcheck : MonoBehaviour {
	public float vel;
	public bool levelreset;
	public int counter;
	public bool didstart;
	public bool crashed;
	public GameObject crasher;
	public GameObject notcrasher;
	public Text scoretex;
	public Text hightex;
	public GameObject reseter;
	public bool juststarter;
	public int justint;
	// Use this for initialization
	void Start () {
		counter = 0;
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
		justint++;
		// Until more than 200 frames have passed, OnCollisionEnter ignores terrain hits.
		if (justint > 200) {
			juststarter = true;
		}
		vel = GetComponent<Rigidbody> ().velocity.magnitude;
		if (levelreset) {
			counter++;
		}
		// counter stops at 76 once levelreset clears, so this block runs again every frame after
		// that, including the highscore writes and the tap check.
		if (counter > 75) {
			reseter.SetActive (true);
			if (crashed) {
				crasher.SetActive (true);
				levelreset = false;
			} else {
				notcrasher.SetActive (true);
				levelreset = false;
			}
			if (Application.loadedLevelName == "glider") {
				if (points.pointer > PlayerPrefs.GetInt ("highscore")) {
					PlayerPrefs.SetInt ("highscore", points.pointer);
				}
				Debug.Log (PlayerPrefs.GetInt ("highscore"));
				scoretex.text = "Score: " + points.pointer;
				hightex.text = "Highscore: " + PlayerPrefs.GetInt ("highscore");
			}
			if (Application.loadedLevelName == "sglider") {
				if (points.pointer > PlayerPrefs.GetInt ("2highscore")) {
					PlayerPrefs.SetInt ("2highscore", points.pointer);
				}
				scoretex.text = "Score: " + points.pointer;
				hightex.text = "Highscore: " + PlayerPrefs.GetInt ("2highscore");
			}
			if (Application.loadedLevelName == "aglider") {
				if (points.pointer > PlayerPrefs.GetInt ("3highscore")) {
					PlayerPrefs.SetInt ("3highscore", points.pointer);
				}
				scoretex.text = "Score: " + points.pointer;
				hightex.text = "Highscore: " + PlayerPrefs.GetInt ("3highscore");
			}
			if(Input.GetMouseButtonDown(0)){
				if (Application.loadedLevelName == "glider") {
					SceneManager.LoadScene ("glider");
				}
				if (Application.loadedLevelName == "sglider") {
					SceneManager.LoadScene ("sglider");
				}
				if (Application.loadedLevelName == "endlesswave") {
					SceneManager.LoadScene ("endlesswave");
				}
				if (Application.loadedLevelName == "aglider") {
					SceneManager.LoadScene ("aglider");
				}

			}
		}
	}
	public void OnCollisionEnter(Collision col){	
		Debug.Log (col.impulse.magnitude);
		if (col.gameObject.tag == "terrain") {
			// A hit counts when speed is under 10, impulse is over 30, or height is under 50. For
			// example, speed 15 with impulse 25 at y 60 is ignored.
			if (vel < 10 || col.impulse.magnitude>30 || transform.position.y<50) {


				if (didstart == false&&juststarter==true) {
					// Example: speed 5, impulse 5 at y 40 is a landing (crashed false), while
					// impulse 35 is a crash. Only a crash sets didstart, so after a landing a
					// later hit can still change the outcome.
					if (col.impulse.magnitude > 20 || transform.position.y>70) {
						crashed = true;
						didstart = true;
					}
					else{
						crashed=false;
					}

					levelreset = true;

				}
			}
		}
	}
}

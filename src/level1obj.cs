/*
 * Polls objective progress each frame and ticks each goal's label. Once all three goals are met it
 * writes "level2" = 1, which the menu and level controllers read to show the next level's button.
 */
using UnityEngine;
using UnityEngine.UI;
public class level1obj : MonoBehaviour {

	public Text check1;
	public bool checker1;
	public Text check2;
	public bool checker2;
	public Text check3;
	public bool checker3;
	public GameObject newlevel;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Counts are keyed per scene.
		if (PlayerPrefs.GetInt("mostring"+ Application.loadedLevelName) >= 2) {
			checker1 = true;
			check1.text = "☑  Collect 2 rings in one run";
		}
		if (PlayerPrefs.GetInt ("loops"+ Application.loadedLevelName) >= 2) {
			checker2 = true;
			check2.text = "☑  Loop twice in one run";
		}
		// Reads the "highscore" key, which groundcheck writes only in the "glider" scene.
		if (PlayerPrefs.GetInt ("highscore") >2000) {
			checker3 = true;
			check3.text = "☑   Score over 2000 points in one run";
		}
		if (checker1 && checker2 && checker3) {
			PlayerPrefs.SetInt ("level2", 1);
			newlevel.SetActive (true);
		}
	}
}

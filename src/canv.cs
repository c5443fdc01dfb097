/*
 * Menu-screen handler that shows a button once "level2" is unlocked, loads the two glider scenes,
 * and toggles an options panel that pauses the game while it is open.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
public class canv : MonoBehaviour {
	public GameObject but1;
	public GameObject roptions;
	public bool roptswitchl;
	// Use this for initialization
	void Start () {
		

		
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("level2") == 1) {
			but1.SetActive (true);
		}
	}
	public void ok(){
		SceneManager.LoadScene ("glider");
	}
	public void ok1(){
		SceneManager.LoadScene ("sglider");
	}
	public void optionsexit(){
		roptswitchl = false;
		Time.timeScale = 1;
		roptions.SetActive (false);
	}
	public void roptioner(){
		// The flag is flipped before it is applied, so one button both opens the panel (timeScale
		// 0) and closes it (timeScale 1).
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
}

/*
 * Switches between head-tracked VR steering and on-screen joysticks by enabling or disabling the
 * CardboardHead on the same object. The choice is kept in PlayerPrefs "controller", so Start
 * restores it on each scene load.
 */
using UnityEngine;
using UnityEngine.UI;



public class controlergui : MonoBehaviour {
	public bool cont;
	public Text tex;
	public GameObject player;
	public GameObject joysticks;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("controller") == 1) {
			cont = true;
			GetComponent<CardboardHead>().enabled = (false);
			tex.text = "Controller: Touch";
			joysticks.SetActive (true);

			PlayerPrefs.SetInt ("controller", 1);
		} else {
			// Any stored value other than 1 is rewritten as 0, so the game falls back to VR mode.
			PlayerPrefs.SetInt ("controller", 0);
			joysticks.SetActive (false);
			tex.text = "Controller: VR";
			GetComponent<CardboardHead>().enabled = (true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void controlers(){
		cont = !cont;
		if (cont == true) {
			GetComponent<CardboardHead>().enabled = (false);
			tex.text = "Controller: Touch";
			joysticks.SetActive (true);

			PlayerPrefs.SetInt ("controller", 1);
		} else {
			GetComponent<CardboardHead>().enabled = (true);


			PlayerPrefs.SetInt ("controller", 0);
			joysticks.SetActive (false);
			tex.text = "Controller: VR";
		}
	}
}

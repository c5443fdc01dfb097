/*
 * Each frame, checks stored records against three goals: at least 2 rings and 4 loops in this
 * scene, and a 2highscore above 4000. A met goal ticks its label and sets a flag that is never
 * cleared here; once all three hold, level3 is saved as 1 and newlevel is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class level2obj : MonoBehaviour {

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
	
		if(PlayerPrefs.GetInt("mostring"+ Application.loadedLevelName)>=2){
			checker1=true;
			check1.text="☑  Collect 2 rings in one run";
		}
		if(PlayerPrefs.GetInt("loops"+ Application.loadedLevelName)>=4){
			checker2=true;
			check2.text="☑  Loop four times in one run";
		}
		if(PlayerPrefs.GetInt("2highscore")>4000){
			checker3=true;
			check3.text="☑   Score over 4000 points in one run";
		}

		if (checker1 && checker2 && checker3){
			PlayerPrefs.SetInt("level3",1);
			newlevel.SetActive(true);
		}
	}
}

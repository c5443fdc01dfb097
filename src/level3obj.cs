using UnityEngine;
using UnityEngine.UI;

public class level3obj : MonoBehaviour {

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
	
	  // Best loop count saved for this scene.
	  if(PlayerPrefs.GetInt("loops"+ Application.loadedLevelName) >= 6){                
                    checker2=true;           
                    check2.text="☑  Loop six times in one run";
                }
                // The autumn world's own score key, as groundcheck saves it.
                if(PlayerPrefs.GetInt("3highscore")>  6000){
			checker3=true;
			check3.text="☑   Score over 6000 points in one run";
		}
		
		if (check1!= null && check2 != null && check3 != null){
			PlayerPrefs.SetInt("level3",1);
		}
	}
}

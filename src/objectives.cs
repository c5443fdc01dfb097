/*
 * Keeps per-scene records for loops, proximity and rings. Start fills the record labels from
 * PlayerPrefs, and each Update compares the static counters on points with the stored values. Only
 * a strictly higher counter is saved, and its label is then refreshed. ringcounter is separate and
 * tallies collected rings when it is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class objectives : MonoBehaviour {
        public GameObject[] game;
	public int ringcount;
	public Text rings;
	public Text  loops;
	public Text prox;
        public Text collectrings;

	// Use this for initialization
	void Start () {

                loops.text=  "Most Loops: "+ PlayerPrefs.GetInt("loops"+ Application.loadedLevelName);
		prox.text=  "Longest Proximity: "+ PlayerPrefs.GetInt("maxprox"+ Application.loadedLevelName);
                collectrings.text=  "Most Rings: "+PlayerPrefs.GetInt("mostring"+ Application.loadedLevelName);	
		}
	
	// Update is called once per frame
	void Update () {
             
		// Keys end in the scene name, so each level keeps its own record, and a tie leaves the
		// stored value unchanged.
		if(points.loopcount > PlayerPrefs.GetInt("loops"+ Application.loadedLevelName)){
			PlayerPrefs.SetInt("loops"+ Application.loadedLevelName, points.loopcount);
			loops.text=  "Most Loops: "+ PlayerPrefs.GetInt("loops"+ Application.loadedLevelName);
		}
                if(points.proxpointer > PlayerPrefs.GetInt("maxprox"+ Application.loadedLevelName)){
			PlayerPrefs.SetInt("maxprox"+ Application.loadedLevelName, points.proxpointer);
			prox.text=  "Longest Proximity: "+ PlayerPrefs.GetInt("maxprox"+ Application.loadedLevelName);
		}
		if(points.ringnum1 > PlayerPrefs.GetInt("mostring"+ Application.loadedLevelName)){
			PlayerPrefs.SetInt("mostring"+ Application.loadedLevelName, points.ringnum1);
			collectrings.text=  "Most Rings: "+ PlayerPrefs.GetInt("mostring"+ Application.loadedLevelName);
		}

     
            
             
	}

	public void ringcounter(){
		ringcount=0;
		game = GameObject.FindGameObjectsWithTag("ring");    

        for(int counter=0; counter < game.Length; counter++) {
            // A ring counts as collected when a PlayerPrefs key named after its object holds 1.
            // With 3 of 5 tagged rings set, the label reads 3 / 5.
            if(PlayerPrefs.GetInt(game[counter].gameObject.name) ==1){
				ringcount ++;
			}
             
		}
		this.rings.text="Total Rings Collected: " + ringcount.ToString() +" / " + game.Length;
	}
}

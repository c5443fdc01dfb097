/*
 * Scores flight tricks and terrain skimming, and shows timed messages. Update samples rotation
 * every fourth frame and LateUpdate adds the change since that sample to yangls; once yangls
 * passes 120 in size above height 60, a 360 bonus is awarded. Trigger contact with "terrain"
 * builds proximity points that are added to the score on leaving the trigger or dropping below 60.
 * Collision with terrain zeroes the accumulators and proximity, and they stay zeroed for a grace
 * period afterwards. The static counters are shared with rings, and Start resets them.
 */
using UnityEngine;

public class points : MonoBehaviour {
	public UnityEngine.UI.Text tex;
	public static int pointer,proxpointer;
	public GameObject proximitytext;
	public UnityEngine.UI.Text proximitytex;
	public static int ringnum,ringnum1;
	public float yangle, lateyangle, yanglechange, yangls;
	public static int loopcount;
	public bool threesixty;
	public GameObject threesixytext;
	public int counter360,counts;
	public GameObject ringtext;
	public float xangle, latexangle, xanglechange, xangls;
	public bool flip;
	public GameObject fliptext;
	public int counterflip;
	public float zangle, latezangle, zanglechange, zangls;
	public bool loop;
	public GameObject looptext;
	public int counterloop;
	public int groundhitint;
	public int counterring;
	public bool groundhitbool;
	public bool groundcountbool;
	public int groundcounter;
	// Use this for initialization
	void Start () {
		pointer = 0;
		ringnum = 0;
		ringnum1 = 0;
		loopcount = 0;
		proxpointer = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
		counts ++;
		if (counts > 3) {
			// This is the length of the whole Euler-angle vector, not the y angle alone; counts
			// reaching 4 means a new sample every fourth frame.
			yangle = transform.rotation.eulerAngles.magnitude;
			counts = 0;
		}

		if (looptext.activeSelf) {
		}
	
		if (groundhitbool) {
			groundcountbool = true;

		}

		// While touching ground this stays set, and for about 50 frames after leaving, rotation is
		// not counted.
		if (groundcountbool) {
			groundcounter++;
			yanglechange = 0;
			zanglechange = 0;
			xanglechange = 0;
			xangls = 0;
			zangls = 0;
			yangls = 0;
		}
		
		if (groundcounter > 50) {
			groundcountbool = false;
			groundcounter = 0;
		}

		if (ringtext.activeSelf) {
			counterring++;
		}

		// The ring message is hidden after it has been active for 101 frames.
		if (counterring > 100) {
			ringtext.SetActive(false);
			counterring = 0;
		}

		if (Mathf.Abs (yangls) > 120)
		  {
			if(transform.position.y > 60f)
			{
			// Flying a 360 while the proximity message is showing doubles the bonus to 720.
			if (proximitytext.gameObject.activeSelf)
			{
				pointer += 720;
			}
			else
			{
				pointer+=360;
			}
			loopcount++;
			// threesixty shows the 360 message and keeps the accumulators at zero until counter360
			// passes 50.
			threesixty=true;	
				tex.text= "Points: " + pointer.ToString();
			yanglechange = 0;
			zanglechange = 0;
			xanglechange = 0;
			xangls = 0;
			zangls = 0;
			yangls = 0;
		}
		  }

			if (threesixty)
			{
			yanglechange = 0;
			zanglechange = 0;
			xanglechange = 0;
			xangls = 0;
			zangls = 0;
			yangls = 0;
				threesixytext.SetActive(true);
				counter360++;
			}
			if(counter360>50) 
			{
				threesixty=false;
				threesixytext.SetActive(false);
				counter360=0;
			}

	}

	public void OnTriggerStay(Collider col)
	{
		if(!groundhitbool)
		{
		if (col.transform.gameObject.tag == "terrain") {
			if(transform.position.y > 60f) 
			{
							// Proximity points scale with speed and are truncated: at speed 45
							// each call adds (int)4.5 = 4.
							proxpointer += (int)(GetComponent<Rigidbody>().velocity.magnitude*0.1f);
							proximitytex.text = "Proximity " + proxpointer.ToString();
							proximitytext.SetActive(true);
			}
		}
		// Below height 60 the pending proximity points are banked into the score and cleared.
		if(transform.position.y < 60f) 
		{
						proximitytext.SetActive(false);
						pointer+=proxpointer;
						tex.text="Points: "+pointer.ToString();
						proxpointer=0;
		}
		}



	}

	public void OnTriggerExit(Collider col)
	{
		if (col.transform.gameObject.tag == "terrain") {
			proximitytext.SetActive(false);
						pointer+=proxpointer;
						tex.text="Points: "+pointer.ToString();
						proxpointer=0;
	}
	}

	public void LateUpdate()
	{
		lateyangle = transform.rotation.eulerAngles.magnitude;
		// yangle only changes every fourth frame, so this is the difference from that sample, not
		// from the previous frame.
		yanglechange = lateyangle - yangle;
		// Only changes smaller than 30 in size are added, so large jumps in the magnitude are
		// skipped.
		if (Mathf.Abs (yanglechange) < 30 && yanglechange > -30f) {
						yangls = yangls + yanglechange;
				}

	}

	private void OnCollisionStay (Collision col)
	{
		if (col.gameObject.tag == "terrain") {
			proxpointer = 0;
						yanglechange = 0f;
						zanglechange = 0f;
						xanglechange = 0f;
						yangls = 0f;
						zangls = 0f;
						xangls = 0f;
			proximitytext.SetActive(false);
			groundhitbool=true;
		}
	}

	private void OnCollisionExit (Collision col)
	{
		if (col.gameObject.tag == "terrain") {

			groundhitbool = false;
						yanglechange = 0f;
						zanglechange = 0f;
						xanglechange = 0f;
						yangls = 0f;
						zangls = 0f;
						xangls = 0f;
				}
	}

}

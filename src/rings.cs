/*
 * Ring trigger that records its own name in PlayerPrefs and, when the object named "a" passes
 * through, awards escalating points through the shared points counters.
 */
using UnityEngine;

public class rings : MonoBehaviour {

	public GameObject ringtext;
	public UnityEngine.UI.Text tex;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnTriggerEnter(Collider col)
	{
		PlayerPrefs.SetInt (this.gameObject.name, 1);
		
		Debug.Log (PlayerPrefs.GetInt (this.gameObject.name));
		Debug.Log (this.gameObject.name);
		if (col.gameObject.name == "a") {
				Debug.Log ("true");

						// No award is given while the ring message is still showing.
						if (!ringtext.activeSelf) {
			
				points.ringnum++;
								// The award grows with each ring: the third ring gives 500*3 =
								// 1500.
								points.pointer+=500*points.ringnum;
								tex.text="Points: "+points.pointer.ToString();
								points.ringnum1++;
								ringtext.SetActive (true);
			ringtext.GetComponent<UnityEngine.UI.Text>().text="Ring X"+points.ringnum;
						}


				}

	
	}



}

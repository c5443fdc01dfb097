using UnityEngine;

public class scaller : MonoBehaviour {
	public GameObject me;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reset every frame, so any other change to this scale is overwritten.
		me.transform.localScale = (new Vector3 (1.0f, 1.0f, 100f));
	}
}

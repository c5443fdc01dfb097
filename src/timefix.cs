using UnityEngine;

/// <summary>
/// Has no behaviour; attaching it has no effect.
/// </summary>
public class timefix : MonoBehaviour {



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

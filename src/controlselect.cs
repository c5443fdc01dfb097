using UnityEngine;

/// <summary>
/// Both methods are empty, so this component does nothing when attached.
/// </summary>
public class controlselect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

using UnityEngine;

/// <summary>
/// Sets wind audio from the rigidbody's speed, and raises the pitch while the object turns about y.
/// </summary>
public class windnoise : MonoBehaviour {
	public AudioSource audio;
	public Rigidbody riger;
	public float pitchadder;
	public float pitchangle;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// At speed 25 this gives volume 0.5.
		audio.volume=	riger.velocity.magnitude/50f;
		// DeltaAngle handles wraparound; pitchangle holds last frame's y angle because LateUpdate
		// stores it after Update.
		if (Mathf.Abs(Mathf.DeltaAngle(pitchangle, transform.eulerAngles.y))>1f) {
			if(pitchadder<0.5f)
			{
				// While turning, the extra pitch ramps up in 0.1 steps to about 0.5, and when
				// turning stops it ramps down to about -0.5.
				pitchadder=pitchadder+0.1f;
			}
			audio.pitch = 1f + riger.velocity.magnitude/50f+pitchadder;
		}
				else
				{
			audio.pitch = 1f + riger.velocity.magnitude/50f;
			if(pitchadder>-0.5f)
			{
				pitchadder=pitchadder-0.1f;
			}
				}
		
	
	}

	void LateUpdate()
	{
		pitchangle = transform.eulerAngles.y;

	}
}

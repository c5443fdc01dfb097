/*
 * Flies a Rigidbody as a glider and lets the player pick one of three wings. Start and the wung
 * methods use one pattern: show one wing object, set the forward divisor and the down rate, tint
 * that wing's button green and clear the other two. Only the wung methods save the choice under
 * "wing". FixedUpdate reads input to rotate the body, then reshapes its velocity each physics step
 * from those two values.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Glider : MonoBehaviour
{
	/// <summary>
	/// Speed along the body's up axis, rewritten every physics step in FixedUpdate.
	/// </summary>
	public float fall;

	public GameObject wing1;

	public GameObject wing2;

	public GameObject wing3;

	public int forwarddra;

	/// <summary>
	/// Divisor for the lift-to-thrust conversion in FixedUpdate; a lower value gives more forward
	/// gain.
	/// </summary>
	public int forward;

	/// <summary>
	/// Rate, in units per second squared, that FixedUpdate subtracts from vertical velocity.
	/// </summary>
	public float down;

	public Button w1;

	public Button w2;

	public Button w3;

	private void Start()
	{
		// Until "played" reaches 3 the saved wing is overwritten with wing 2; if "wing" holds
		// anything but 1 to 3, no block below runs and the Inspector values stay.
		if (PlayerPrefs.GetInt("played") < 3)
		{
			PlayerPrefs.SetInt("wing", 2);
		}
		if (PlayerPrefs.GetInt("wing") == 1)
		{
			this.wing1.SetActive(true);
			this.forward = 4;
			this.wing2.SetActive(false);
			this.wing3.SetActive(false);
			this.down = 20f;
			ColorBlock colors1 = this.w1.colors;
			colors1.normalColor = Color.green;
			this.w1.colors = colors1;
			ColorBlock colors2 = this.w2.colors;
			colors2.normalColor = Color.clear;
			this.w2.colors = colors2;
			ColorBlock colors3 = this.w3.colors;
			colors3.normalColor = Color.clear;
			this.w3.colors = colors3;
		}
		if (PlayerPrefs.GetInt("wing") == 2)
		{
			this.wing2.SetActive(true);
			this.forward = 5;
			this.wing1.SetActive(false);
			this.wing3.SetActive(false);
			this.down = 10f;
			ColorBlock colors2 = this.w2.colors;
			colors2.normalColor = Color.green;
			this.w2.colors = colors2;
			ColorBlock colors1 = this.w1.colors;
			colors1.normalColor = Color.clear;
			this.w1.colors = colors1;
			ColorBlock colors3 = this.w3.colors;
			colors3.normalColor = Color.clear;
			this.w3.colors = colors3;
		}
		if (PlayerPrefs.GetInt("wing") == 3)
		{
			this.down = 7f;
			this.forward = 5;
			this.wing3.SetActive(true);
			this.wing2.SetActive(false);
			this.wing1.SetActive(false);
			ColorBlock colors3 = this.w3.colors;
			colors3.normalColor = Color.green;
			this.w3.colors = colors3;
			ColorBlock colors1 = this.w1.colors;
			colors1.normalColor = Color.clear;
			this.w1.colors = colors1;
			ColorBlock colors2 = this.w2.colors;
			colors2.normalColor = Color.clear;
			this.w2.colors = colors2;
		}
	}

	public void wung1()
	{
		this.wing1.SetActive(true);
		this.forward = 4;
		this.wing2.SetActive(false);
		this.wing3.SetActive(false);
		this.down = 20f;
		PlayerPrefs.SetInt("wing", 1);
		ColorBlock colors1 = this.w1.colors;
		colors1.normalColor = Color.green;
		this.w1.colors = colors1;
		ColorBlock colors2 = this.w2.colors;
		colors2.normalColor = Color.clear;
		this.w2.colors = colors2;
		ColorBlock colors3 = this.w3.colors;
		colors3.normalColor = Color.clear;
		this.w3.colors = colors3;
	}

	public void wung2()
	{
		this.wing2.SetActive(true);
		this.forward = 5;
		this.wing1.SetActive(false);
		this.wing3.SetActive(false);
		this.down = 10f;
		PlayerPrefs.SetInt("wing", 2);
		ColorBlock colors2 = this.w2.colors;
		colors2.normalColor = Color.green;
		this.w2.colors = colors2;
		ColorBlock colors1 = this.w1.colors;
		colors1.normalColor = Color.clear;
		this.w1.colors = colors1;
		ColorBlock colors3 = this.w3.colors;
		colors3.normalColor = Color.clear;
		this.w3.colors = colors3;
	}

	public void wung3()
	{
		this.down = 7f;
		this.forward = 5;
		this.wing3.SetActive(true);
		this.wing2.SetActive(false);
		this.wing1.SetActive(false);
		PlayerPrefs.SetInt("wing", 3);
		ColorBlock colors3 = this.w3.colors;
		colors3.normalColor = Color.green;
		this.w3.colors = colors3;
		ColorBlock colors1 = this.w1.colors;
		colors1.normalColor = Color.clear;
		this.w1.colors = colors1;
		ColorBlock colors2 = this.w2.colors;
		colors2.normalColor = Color.clear;
		this.w2.colors = colors2;
	}

	private void Update()
	{
	}

	private void FixedUpdate()
	{
		float roll = Input.GetAxis("Horizontal");
		float pitch = Input.GetAxis("Vertical");
		float yaw = Input.GetAxis("Yaw") / 8f;
		// Zero while the right axis is level, since right plus up then has length √2; tilting
		// right 90° toward up gives length 2, so bank ≈ 0.586 and yaw turns against it.
		float bank = (base.transform.right + Vector3.up).magnitude - 1.414214f;
		yaw -= bank;
		// The sum has length √(2+2cosθ) for angle θ between nose and travel direction, so below
		// 1.4 means θ over about 91°, or a velocity of zero; the nose then gets an extra 0.3
		// pitch.
		if ((base.transform.forward + base.GetComponent<Rigidbody>().velocity.normalized).magnitude < 1.4)
		{
			pitch += 0.3f;
		}
		if (pitch != 0f)
		{
			base.transform.Rotate(base.transform.right, pitch * Time.deltaTime * 40f, Space.World);
		}
		if (roll != 0f)
		{
			base.transform.Rotate(base.transform.forward, roll * Time.deltaTime * -40f, Space.World);
		}
		if (yaw != 0f)
		{
			base.transform.Rotate(Vector3.up, yaw * Time.deltaTime * 60f, Space.World);
		}
		if (Input.GetButton("jump"))
		{
		}
		base.GetComponent<Rigidbody>().velocity -= Vector3.up * Time.deltaTime * this.down;
		// Part of velocity along the body's up axis; falling while level, this is the whole
		// downward speed.
		Vector3 upVelocity = base.GetComponent<Rigidbody>().velocity - Vector3.Exclude(base.transform.up, base.GetComponent<Rigidbody>().velocity);
		this.fall = upVelocity.magnitude;
		base.GetComponent<Rigidbody>().velocity -= upVelocity * Time.deltaTime;
		// Lost up-axis speed reappears as forward speed: with 10 units/s up-axis speed, forward 5
		// and a 0.02 s step, 0.04 is added along the nose.
		base.GetComponent<Rigidbody>().velocity += upVelocity.magnitude * base.transform.forward * Time.deltaTime / this.forward;
		Vector3 forwardVelocity = base.GetComponent<Rigidbody>().velocity - Vector3.Exclude(base.transform.forward, base.GetComponent<Rigidbody>().velocity);
		// Quadratic drag along the nose, kept small by the 2000 divisor; the sideways drag below
		// has no divisor, so slipping damps much faster.
		base.GetComponent<Rigidbody>().AddForce(-forwardVelocity * forwardVelocity.magnitude * Time.deltaTime / 2000f);
		Vector3 sideVelocity = base.GetComponent<Rigidbody>().velocity - Vector3.Exclude(base.transform.right, base.GetComponent<Rigidbody>().velocity);
		base.GetComponent<Rigidbody>().AddForce(-sideVelocity * sideVelocity.magnitude * Time.deltaTime);
	}

	public void smallwing()
	{
	}

	public void mediumwing()
	{
	}

	public void largewing()
	{
	}
}

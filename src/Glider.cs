using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Glider : MonoBehaviour
{
	public float fall;

	public GameObject wing1;

	public GameObject wing2;

	public GameObject wing3;

	public int forwarddra;

	public int forward;

	public float down;

	public Button w1;

	public Button w2;

	public Button w3;

	private void Start()
	{
		// A missing "played" key reads 0, so early sessions always start on wing 2, overwriting
		// the saved choice.
		if (PlayerPrefs.GetInt("played") < 3)
		{
			PlayerPrefs.SetInt("wing", 2);
		}
		// A stored value other than 1 to 3 matches no branch, leaving down, forward and the wings
		// as set in the Inspector.
		if (PlayerPrefs.GetInt("wing") == 1)
		{
			this.wing1.SetActive(true);
			this.forward = 4;
			this.wing2.SetActive(false);
			this.wing3.SetActive(false);
			this.down = 20f;
			ColorBlock colors = this.w1.colors;
			colors.normalColor = Color.green;
			this.w1.colors = colors;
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
			ColorBlock colors4 = this.w2.colors;
			colors4.normalColor = Color.green;
			this.w2.colors = colors4;
			ColorBlock colors5 = this.w1.colors;
			colors5.normalColor = Color.clear;
			this.w1.colors = colors5;
			ColorBlock colors6 = this.w3.colors;
			colors6.normalColor = Color.clear;
			this.w3.colors = colors6;
		}
		if (PlayerPrefs.GetInt("wing") == 3)
		{
			this.down = 7f;
			this.forward = 5;
			this.wing3.SetActive(true);
			this.wing2.SetActive(false);
			this.wing1.SetActive(false);
			ColorBlock colors7 = this.w3.colors;
			colors7.normalColor = Color.green;
			this.w3.colors = colors7;
			ColorBlock colors8 = this.w1.colors;
			colors8.normalColor = Color.clear;
			this.w1.colors = colors8;
			ColorBlock colors9 = this.w2.colors;
			colors9.normalColor = Color.clear;
			this.w2.colors = colors9;
		}
	}

	/// <summary>
	/// Must match the wing-1 branch in Start, which reapplies these values from the saved key.
	/// </summary>
	public void wung1()
	{
		this.wing1.SetActive(true);
		this.forward = 4;
		this.wing2.SetActive(false);
		this.wing3.SetActive(false);
		this.down = 20f;
		PlayerPrefs.SetInt("wing", 1);
		ColorBlock colors = this.w1.colors;
		colors.normalColor = Color.green;
		this.w1.colors = colors;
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
		ColorBlock colors = this.w2.colors;
		colors.normalColor = Color.green;
		this.w2.colors = colors;
		ColorBlock colors2 = this.w1.colors;
		colors2.normalColor = Color.clear;
		this.w1.colors = colors2;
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
		ColorBlock colors = this.w3.colors;
		colors.normalColor = Color.green;
		this.w3.colors = colors;
		ColorBlock colors2 = this.w1.colors;
		colors2.normalColor = Color.clear;
		this.w1.colors = colors2;
		ColorBlock colors3 = this.w2.colors;
		colors3.normalColor = Color.clear;
		this.w2.colors = colors3;
	}

	private void Update()
	{
	}

	private void FixedUpdate()
	{
		float num = Input.GetAxis("Horizontal");
		float num2 = Input.GetAxis("Vertical");
		float num3 = Input.GetAxis("Yaw") / 8f;
		// Zero when the right axis is level; banked 45° upward gives 0.434, so yaw drifts with
		// bank.
		float num4 = (base.transform.right + Vector3.up).magnitude - 1.414214f;
		num3 -= num4;
		// Below 1.4 the nose points more than about 91° from the direction of travel; zero
		// velocity normalizes to zero, giving 1, so the pitch nudge also applies when still.
		if ((base.transform.forward + base.GetComponent<Rigidbody>().velocity.normalized).magnitude < 1.4)
		{
			num2 += 0.3f;
		}
		if (num2 != 0f)
		{
			base.transform.Rotate(base.transform.right, num2 * Time.deltaTime * 40f, Space.World);
		}
		if (num != 0f)
		{
			base.transform.Rotate(base.transform.forward, num * Time.deltaTime * -40f, Space.World);
		}
		if (num3 != 0f)
		{
			base.transform.Rotate(Vector3.up, num3 * Time.deltaTime * 60f, Space.World);
		}
		if (Input.GetButton("jump"))
		{
		}
		base.GetComponent<Rigidbody>().velocity -= Vector3.up * Time.deltaTime * this.down;
		// Velocity component along the glider's up axis.
		Vector3 vector = base.GetComponent<Rigidbody>().velocity - Vector3.Exclude(base.transform.up, base.GetComponent<Rigidbody>().velocity);
		this.fall = vector.magnitude;
		base.GetComponent<Rigidbody>().velocity -= vector * Time.deltaTime;
		// Turns that component into forward speed; fall 10, forward 5, step 0.02 adds 0.04.
		// Forward 0 would divide by zero.
		base.GetComponent<Rigidbody>().velocity += vector.magnitude * base.transform.forward * Time.deltaTime / (float)this.forward;
		Vector3 vector2 = base.GetComponent<Rigidbody>().velocity - Vector3.Exclude(base.transform.forward, base.GetComponent<Rigidbody>().velocity);
		// Drag grows with speed squared: weak along forward, full strength sideways.
		base.GetComponent<Rigidbody>().AddForce(-vector2 * vector2.magnitude * Time.deltaTime / 2000f);
		Vector3 vector3 = base.GetComponent<Rigidbody>().velocity - Vector3.Exclude(base.transform.right, base.GetComponent<Rigidbody>().velocity);
		base.GetComponent<Rigidbody>().AddForce(-vector3 * vector3.magnitude * Time.deltaTime);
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

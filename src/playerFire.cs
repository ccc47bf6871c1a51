/*
 * Moves the object with the arrow keys at movementSpeed units per second. While Fire1 is held, it
 * spawns projectile at ff's position no more often than every fireRate seconds. dontMove freezes
 * movement for one second.
 */
using UnityEngine;

[System.Serializable]
public class playerFire : MonoBehaviour
{


	Vector3 eulers = Vector3.zero;
	float movementSpeed = 1;
	public float jumpSpeed = 1;
	public float superPowerSpeed = 15;
	public float superPowerDuration = 0.5f;
	private float timeStart;
	private float currentTime;
	private bool superPowerMode;
	private bool dead;

	public GameObject projectile;
	public float fireRate = 0.5f;
	float nextFire;
	public Transform ff;
	float timee;
	public virtual void Awake()
	{
		eulers = transform.eulerAngles;
	}

	public virtual void Update()
	{
		if (movementSpeed == 0)
		{
			Quaternion rot = transform.rotation;
			rot.z = 0;
			transform.rotation = rot;
		}
		// Directions are mirrored: Right moves along local left, and Up moves along local back.
		if (Input.GetKey(KeyCode.RightArrow))
			transform.Translate(Vector3.left * movementSpeed * Time.deltaTime);
		if (Input.GetKey(KeyCode.LeftArrow))
			transform.Translate(Vector3.right * movementSpeed * Time.deltaTime);
		if (Input.GetKey(KeyCode.UpArrow))
			transform.Translate(Vector3.forward * movementSpeed * Time.deltaTime * -1);
		if (Input.GetKey(KeyCode.DownArrow))
			transform.Translate(Vector3.forward * movementSpeed * Time.deltaTime * 1);
		timee -= 1 * Time.deltaTime;
		if (timee < 0)
			movementSpeed = 1;


		if (Input.GetButton("Fire1"))
		{
			if (Time.time > nextFire)
			{
				// With fireRate at 0.5, holding Fire1 gives at most two shots per second.
				nextFire = Time.time + fireRate;
				GameObject clone = (GameObject)Instantiate(projectile, ff.position, transform.rotation);
			}
		}
	}

	public virtual void dontMove()
	{
		movementSpeed = 0;
		timee = 1;
	}

	public void Main()
	{
	}
}

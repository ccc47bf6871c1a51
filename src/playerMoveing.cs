/*
 * Steers the player sideways by device tilt and punishes standing still. Each Update reads tilt
 * into curSpeed. While it stays within ±0.1, Countdown counts seconds down from startTime,
 * spawning the warning at 2 seconds and a Shark after more than 3; any larger tilt calls
 * resetTimer. Movement is smoothed, kept between Lside and Rside, and paused by dontMove and
 * dontMove2, while fxstun starts a timed sideways wobble that moverandom runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class playerMoveing : MonoBehaviour
{
	float timee;
	private float lastShot;
	Vector3 moveDirection = Vector3.zero;
	float movementSpeed = 2;
	private float timeStart;
	private float currentTime;
	private bool superPowerMode;
	private bool dead;
	public float fireRate = 0.5f;
	float nextFire;

	public GameObject Shark;

	bool Eatchoose;

	public float moving = 0;

	public Vector3 forward;

	float startTime;
	float timeRemaining;
	Transform taget;
	private Vector3 lastPosition;
	public GameObject wornnig;
	public float bb = 5;
	public float aa = 5;
	public float curSpeed;

	private float speedContral;
	public Vector3 filter = Vector3.zero;

	public float Lside = 0;

	public float Rside = 0;

	public int speedPlayer;

	public GameObject stun;

	public bool timestun = false;
	public int gg = 300;

	public virtual void Awake()
	{
		speedContral = 200;
		startTime = 300f;
		bb = 5;
		timestun = false;
	}

	public virtual void Start()
	{
		// The at clip plays on a layer above idle, and the mixing transform limits it to joint7
		// and its children.
		animation["at"].layer = 1;
		animation["idle"].layer = -1;
		Transform joint = transform.Find("Root/gunNor/joint7");
		animation["at"].AddMixingTransform(joint);
	}

	public virtual void fxstun()
	{
		timestun = true;
		var clone = (GameObject)Instantiate(stun, new Vector3(transform.position.x, transform.position.y + 0.2294784f, transform.position.z + 0.1176418f), transform.rotation);
		clone.transform.parent = this.gameObject.transform;
	}

	public virtual void resetTimer()
	{
		bb = 5;
		aa = 5;
		startTime = 300f;
	}

	public virtual void Timer()
	{
		// aa works as a once-only flag: the warning spawns on the first frame at 2 seconds and not
		// again until resetTimer sets aa back to 5.
		if (aa == 5)
		{
			aa = 4;
			Instantiate(wornnig, new Vector3(transform.position.x, transform.position.y + 0.4f, transform.position.z), transform.rotation);
		}
	}

	public virtual void Countdown()
	{
		lastShot = Time.time;
		if (!(curSpeed > 0.1f || curSpeed < -0.1f))
		{
			startTime -= Time.deltaTime;
			// Counts whole seconds spent still: after 4.0 seconds startTime is 296, which gives 4
			// and starts CountEat, while 3.5 seconds gives 3 and does nothing.
			int Countdow = (int)(300 - startTime);
			if (Countdow == 2)
				Timer();
			else
				if (Countdow > 3)
				StartCoroutine(CountEat());
		}
		else
			resetTimer();
	}

	public virtual IEnumerator CountEat()
	{
		if ((curSpeed > 0.1f) || (curSpeed < -0.1f))
			resetTimer();
		else
			if ((((curSpeed < 0.1f) && (curSpeed > -0.1f)) && (bb == 5)))
		{
			{
				// CountEat is started on every frame past 3 seconds; setting bb to 4 means only
				// the first call spawns a Shark until resetTimer runs.
				bb = 4;
				if (GameController.endFadeA == false)
				{
					Instantiate(Shark, transform.position, transform.rotation);
					yield return new WaitForSeconds(3);
					resetTimer();
				}
			}
		}
	}

	public virtual void OnEndGame()
	{
		enabled = false;
	}

	public virtual void Update()
	{
		moverandom();
		GameObject Player = GameObject.FindWithTag("player");
		this.taget = Player.transform;
		forward = Vector3.zero;
		curSpeed = 3 * Input.acceleration.y;

		if (GameController.endFadeA == false)
		{
			if (!(curSpeed > 0.1f || curSpeed < -0.1f))
				Countdown();
			else
				resetTimer();
		}

		forward.x = Input.acceleration.y;
		timee -= 1 * Time.deltaTime;
		if (timee < 0)
			speedContral = 200f;
		if (forward.sqrMagnitude > 1)
			forward.Normalize();
		forward *= Time.deltaTime;
		// The filter eases toward the tilt at a rate of 3 per second, and the result is scaled by
		// deltaTime twice before speedContral is applied.
		filter = Vector3.Lerp(filter, forward, 3 * Time.deltaTime);
		forward = filter * Time.deltaTime;
		this.transform.Translate(forward * (speedContral));
		var position = this.transform.position;
		position.x = Mathf.Clamp(this.transform.position.x, Lside, Rside);
		this.transform.position = position;
	}

	public virtual void dontMove()
	{
		// Speed returns to 200 once Update counts timee below zero, so this pauses movement for 1
		// second and dontMove2 for 2.
		speedContral = 0;
		timee = 1;
	}

	public virtual void dontMove2()
	{
		speedContral = 0;
		timee = 2;
	}

	public virtual void moverandom()
	{
		if (timestun == true)
		{
			float setMovA = 0;
			// gg is an int, so with deltaTime under 1 this truncates to one step per frame: 300
			// becomes 299 whatever the frame time, which makes the wobble phases frame counts.
			gg = (int)((gg) - (1 * Time.deltaTime));
			if ((gg < 300) && (gg > 250))
			{
				setMovA = 2;
				transform.Translate(setMovA * Time.deltaTime, 0, 0);
			}
			if ((gg <= 250) && (gg > 150))
			{
				setMovA = -2;
				transform.Translate(setMovA * Time.deltaTime, 0, 0);
			}
			if ((gg <= 150) && (gg > 75))
			{
				setMovA = 2;
				transform.Translate(setMovA * Time.deltaTime, 0, 0);
			}
			if (gg <= 75)
			{
				timestun = false;
				resetTe();
			}
		}
	}

	public virtual void resetTe()
	{
		gg = 300;
	}

	public void Main()
	{
	}
}

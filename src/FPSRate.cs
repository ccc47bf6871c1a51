/*
 * Shows an average frame rate in this object's GUI text and refreshes it every updateInterval
 * seconds. At Start, it turns itself off if there is no GUI text.
 */
using System;

using UnityEngine;

[Serializable]
public class FPSRate : MonoBehaviour
{
	public float updateInterval;
	private float accum;
	private int frames;
	private float timeleft;

	public FPSRate ()
	{
		updateInterval = 0.5f;
	}

	public virtual void Start ()
	{
		if (!guiText) {
			print("FameCounter");
			enabled = false;
			return;
	}
		timeleft = updateInterval;
	}

	public virtual void Update ()
	{
		timeleft-=Time.deltaTime;
		// With timeScale 1, three frames of 0.02 s each add 50, so the average shown is 50.
		accum+=Time.timeScale / Time.deltaTime;
		++frames;
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			guiText.text = (accum/frames).ToString();
			timeleft = updateInterval;
			accum = 0.0f;
			frames=0;
		}
	}

	public virtual void Main ()
	{
	}
}

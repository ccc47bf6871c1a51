/*
 * Plays camera shakes driven by the shared static Cam flag, which Awake clears. When Cam is 1,
 * Update starts CamShanke once. It waits 1.2 seconds, plays the shake clip four times, returns to
 * the idle clip and clears the flag. CamShanke2 is a shorter shake that nothing in this class
 * starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cam : MonoBehaviour
{
	public cam()
	{
	}

	public virtual void Awake()
	{
		cam.Cam = 0;
	}

	public virtual System.Collections.IEnumerator CamShanke()
	{
		// shaking blocks Update from restarting the shake while this coroutine is running.
		shaking = true;
		shakeDone = false;
		if (!shakeDone)
		{
			yield return new WaitForSeconds(1.2f);
			animation.Play("shankeCam");
			yield return new WaitForSeconds(0.3f);
			animation.Play("shankeCam");
			yield return new WaitForSeconds(0.1f);
			animation.Play("shankeCam");
			yield return new WaitForSeconds(0.1f);
			animation.Play("shankeCam");
			yield return new WaitForSeconds(0.1f);
			animation.CrossFade("idlecam");
			// Clearing Cam before shaking is released stops Update from starting the same shake
			// again on the next frame.
			cam.Cam = 0;
			shaking = false;
			shakeDone = true;
			yield return new WaitForSeconds(0.3f);
		}
	}

	public virtual void Update()
	{
		if (cam.Cam == 1 && !shaking)
		StartCoroutine(CamShanke());
	}

	public virtual System.Collections.IEnumerator CamShanke2()
	{
		animation.Play("bomcam");
		yield return new WaitForSeconds(0.3f);
		animation.Play("bomcam");
		yield return new WaitForSeconds(1);
		animation.CrossFade("idlecam");
	}

	public virtual void Main()
	{
	}
	
	[System.NonSerialized]
	public static int Cam;
	bool shaking;
	bool shakeDone;
}

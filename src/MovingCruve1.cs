/*
 * Sways an object along its local x on a frame-counted cycle: 29 frames right at 0.5 units per
 * second, 30 frames left, then a reset to 300.
 */
using System;
using UnityEngine;

[Serializable]
public class MovingCruve1 : MonoBehaviour {

	int countdown = 300;
	public float machineSpeed;

    public void Update() => moverandom();

	public void moverandom()
	{

		float machineSpeed1 =0f;

 		// With deltaTime under one second, (int)(300 - 0.016) truncates to 299, so the countdown
 		// drops exactly one per frame.
 		countdown = (int)(countdown - 1 * Time.deltaTime);

		if(countdown < 300 && countdown > 270)
		{
			 machineSpeed1 = 0.5f;
			 transform.Translate(machineSpeed1*Time.deltaTime,0,0);
		}

		if(countdown <= 270 && countdown > 240)
		{
			machineSpeed1 = -0.5f;
			 transform.Translate(machineSpeed1*Time.deltaTime,0,0);
		}

		if(countdown <=240)
		{
			resetTe();
		}
	}

	public void resetTe()
	{
		countdown = 300;
	}
}

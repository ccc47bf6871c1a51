using System;
using UnityEngine;

[Serializable]
public class MovingCruveice : MonoBehaviour {

	int countdown = 300;
	public float machineSpeed;

    public void Update() => moverandom();

	public void moverandom()
	{

		float machineSpeed1 =0f;

 		// The int cast drops countdown by one per frame (300 − 0.016 → 299): 99 frames right, 100 left,
 		// then a reset at 100.
 		countdown = (int)(countdown - 1 * Time.deltaTime);

		if(countdown < 300 && countdown > 200)
		{
			 machineSpeed1 = 0.5f;
			 transform.Translate(machineSpeed1*Time.deltaTime,0,0);
		}

		if(countdown <= 200 && countdown > 100)
		{
			machineSpeed1 = -0.5f;
			 transform.Translate(machineSpeed1*Time.deltaTime,0,0);
		}

		if(countdown <=100)
		{
			resetTe();
		}
	}

	public void resetTe()
	{
		countdown = 300;
	}
}

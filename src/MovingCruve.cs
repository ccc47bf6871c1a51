using System;
using UnityEngine;

[Serializable]
public class MovingCruve : MonoBehaviour {

	int countdown = 300;

    public void Update() => moverandom();

	public void moverandom()
	{

		float machineSpeed1 =0f;

 		// The int cast drops countdown by one per frame (300 − 0.016 → 299): 49 frames right, 100 left,
 		// then a reset at 150.
 		countdown = (int)(countdown - 1 * Time.deltaTime);

		if(countdown < 300 && countdown > 250)
		{
			 machineSpeed1 = 0.5f;
			 transform.Translate(machineSpeed1*Time.deltaTime,0,0);
		}

		if(countdown <= 250 && countdown > 150)
		{
			machineSpeed1 = -0.5f;
			 transform.Translate(machineSpeed1*Time.deltaTime,0,0);
		}

		if(countdown <=150)
		{
			resetTe();
		}
	}

	public void resetTe()
	{
		countdown = 300;
	}
}

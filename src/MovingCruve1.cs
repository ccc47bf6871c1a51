using System;
using UnityEngine;

[Serializable]
public class MovingCruve1 : MonoBehaviour {

	int gg = 300;
	public float machineSpeed;

    public void Update() => moverandom();

	public void moverandom()
	{

		float machineSpeed1 =0f;

 		gg = (int)(gg - 1 * Time.deltaTime);

		if(gg < 300 && gg > 270)
		{
			 machineSpeed1 = 0.5f;
			 transform.Translate(machineSpeed1*Time.deltaTime,0,0);
		}

		if(gg <= 270 && gg > 240)
		{
			machineSpeed1 = -0.5f;
			 transform.Translate(machineSpeed1*Time.deltaTime,0,0);
		}

		if(gg <=240)
		{
			resetTe();
		}
	}

	public void resetTe()
	{
		gg = 300;
	}
}

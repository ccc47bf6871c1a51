using System;
using UnityEngine;

[Serializable]
public class MovingCruve : MonoBehaviour {

	int gg = 300;

    public void Update() => moverandom();

	public void moverandom()
	{

		float machineSpeed1 =0f;

 		// The int cast drops gg by one per frame (300 − 0.016 → 299): 49 frames right, 100 left,
 		// then a reset at 150.
 		gg = (int)(gg - 1 * Time.deltaTime);

		if(gg < 300 && gg > 250)
		{
			 machineSpeed1 = 0.5f;
			 transform.Translate(machineSpeed1*Time.deltaTime,0,0);
		}

		if(gg <= 250 && gg > 150)
		{
			machineSpeed1 = -0.5f;
			 transform.Translate(machineSpeed1*Time.deltaTime,0,0);
		}

		if(gg <=150)
		{
			resetTe();
		}
	}

	public void resetTe()
	{
		gg = 300;
	}
}

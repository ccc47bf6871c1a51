using System;
using UnityEngine;

[Serializable]
public class MovingCruveice : MonoBehaviour {

	int gg = 300;
	public float machineSpeed;

    public void Update() => moverandom();

	public void moverandom()
	{

		float machineSpeed1 =0f;

 		// The int cast drops gg by one per frame (300 − 0.016 → 299): 99 frames right, 100 left,
 		// then a reset at 100.
 		gg = (int)(gg - 1 * Time.deltaTime);

		if(gg < 300 && gg > 200)
		{
			 machineSpeed1 = 0.5f;
			 transform.Translate(machineSpeed1*Time.deltaTime,0,0);
		}

		if(gg <= 200 && gg > 100)
		{
			machineSpeed1 = -0.5f;
			 transform.Translate(machineSpeed1*Time.deltaTime,0,0);
		}

		if(gg <=100)
		{
			resetTe();
		}
	}

	public void resetTe()
	{
		gg = 300;
	}
}

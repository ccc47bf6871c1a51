/*
 * Each frame, sets the beam renderer's texture from GameController.numLastBomb, choosing from
 * beamCharge[0..7]. Only the exact values 0, 2, 4, 7, 10, 15 and 18, and any value from 20 up,
 * change it; for values in between, such as 5, the texture set at 4 stays.
 */
using UnityEngine;

[System.Serializable]
public class beampower : MonoBehaviour {

	public Texture2D[] beamCharge; //ใช้
	
	public Renderer beam; // ใช้
	
	public GameObject lightbeam;
	public float endTime;
	
	public virtual void Start () {
	
		endTime = Time.time + 8;
	
	}
	
	public virtual void Update () {
	
	int numBeam = GameController.numLastBomb;
	
	if (numBeam == 0){ // 0
		beam.material.mainTexture = beamCharge[0]; 	
	}
	if (numBeam == 2){ // 2
		beam.material.mainTexture = beamCharge[1];
	}
	if (numBeam == 4){ //4
		beam.material.mainTexture = beamCharge[2];
	}
	if (numBeam == 7){ //7
		beam.material.mainTexture = beamCharge[3];
	}
	if (numBeam == 10){ //10
		beam.material.mainTexture = beamCharge[4];
	}
	if (numBeam == 15){ //15
		beam.material.mainTexture = beamCharge[5];
	}
	if (numBeam == 18){ //18
		beam.material.mainTexture = beamCharge[6];
	}
	if (numBeam >= 20){	// 20
		beam.material.mainTexture = beamCharge[7];
		}
}
}

/*
 * Moves the object along world z, at speed 1 below -2.5 and 0.1 from -2.4. At z 1 it removes
 * itself and decrements GameController.totalEnemies.
 */
using UnityEngine;
[System.Serializable]
public class ViveriAxeMovingRandom : MonoBehaviour
{
    private float machineSpeed;
   public  void Update() {
		 if(transform.position.z< -2.5f){
		 	machineSpeed=1;}
		if( transform.position.z>=-2.4f){
		 	machineSpeed=0.1f;}
	        transform.Translate(Vector3.forward * machineSpeed * Time.deltaTime, Space.World);
		if(transform.position.z>=1){
			GameController.totalEnemies-=1;
			Destroy(gameObject);}
	}
   public  void Main() {
	}
}

/*
 * Moves along world z at 1 below -3.6, at 0.1 from there, and at -0.3 from -1.5, so the last
 * matching check wins and the object backs off past -1.5. At z 1 it decrements totalEnemies and
 * removes itself.
 */
using UnityEngine;
[System.Serializable]
public class ViveriMovingRandom : MonoBehaviour
{
    private float machineSpeed;
    public  void Update() {
		if(transform.position.z<-3.6f){
			machineSpeed=1;
		}
		if(transform.position.z>=-3.6f){
			machineSpeed=.1f;
		}
		if(transform.position.z>=-1.5f){
			machineSpeed=-.3f;
		}
		transform.Translate(Vector3.forward * machineSpeed * Time.deltaTime, Space.World);
		if(transform.position.z>=1){
			GameController.totalEnemies-=1;
			Destroy(gameObject);
		}
	}
   /// <summary>
   /// Nudges sideways by one frame of machineSpeed, right for "enemy1" and left otherwise, so a
   /// negative speed flips the side.
   /// </summary>
   public  void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag=="enemy1"){
			transform.Translate(Vector3.right * machineSpeed * Time.deltaTime, Space.World);
		}else{
			transform.Translate(Vector3.left * machineSpeed * Time.deltaTime, Space.World);
		}	
	}
   public  void Main() {
	}
}

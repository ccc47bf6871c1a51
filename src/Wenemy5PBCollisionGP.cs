/*
 * Enemy that faces the player each frame, advances, and drives the animations of up to three monin
 * objects by its z position. Once past z -1.5 it slows and strips its MovingCruve component.
 * Touching the player or BeamBoss removes it with no score.
 */
using System;
using UnityEngine;

[Serializable]
public class Wenemy5PBCollisionGP : MonoBehaviour {
	
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public  int points;
	public  GameObject pointsGui;
	public  int shell = 10;
	public  GameObject target;
	public  GameObject[] Item;
	[NonSerialized]
	public static  int damage;
	private  int starQ;
	public  float closeDistance = 1;
	public  float speed = 2;
	public  GameObject[] monin;
	private  int dontDamageB;
	public virtual void Awake () {
	}
	
	public virtual void  lookplayer () {
		target = GameObject.FindWithTag("player");
		transform.LookAt(target.transform);
		// Each frame moves forward three times, so it covers three times speed per second. monin
		// needs at least three entries. With all of them null, speed is reset to 10 before each
		// step, so the 1.5 slowdown never takes effect.
		for (int i=0; i<3;  ++i) {
			if(monin[0]==null && monin[1]==null && monin[2]==null)
				speed = 10;
			transform.Translate(Vector3.forward * speed * Time.deltaTime);	
			if(transform.position.z < -1.5f){
				if (monin[i] != null)
					monin[i].animation.CrossFade("idle");
			}
			if(transform.position.z >= -1.5f){	
				speed = 1.5f;
				if (monin[i] != null)
					monin[i].animation.CrossFade("at");		
				MovingCruve curve = GetComponent<MovingCruve>();
			Destroy(curve);	
			}		
		}
	}
	
	public virtual void  Update () {
	lookplayer();
	}
	
	public virtual void  OnTriggerEnter ( Collider col  ) {
		if (col.gameObject.tag=="player" || col.gameObject.tag=="BeamBoss") {
			GameController.totalEnemies--;
			Destroy(gameObject);
		}

	}
	public virtual void Main () {
	}
}

using System;

using UnityEngine;

[Serializable]
public class FirebuttonNukeColor : MonoBehaviour
{
	public float num;
	public GameObject soundon;

	public FirebuttonNukeColor ()
	{
	}

	public virtual void Update ()
	{
		if (controlGunBomb.nukeer < 1){soundon.active = false;	}
		if (controlGunBomb.nukeer >= 1){
			soundon.active = true;
		// num rises 0.3 per second and count() resets it at 0.3, so alpha pulses about once a
		// second.
		num+=0.3f *Time.deltaTime;
		// num comes in at 1 only when a nuke has just become ready, so the sound plays once then.
		if (num >= 1){soundon.audio.Play();}
		if (num >= 0.3f){count();}
 guiTexture.color=new Color(0.5f, 0.5f, 0.5f, num);}
else{num = 1;}
	}

	public virtual void Awake ()
	{
		num=0;
	}

	public virtual void count ()
	{
		num=0;
	}

	public virtual void Main ()
	{
	}
}

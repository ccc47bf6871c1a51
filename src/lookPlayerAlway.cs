/*
 * Turns the object to face the object tagged player every frame, but only while its z position is
 * below -0.5.
 */
using UnityEngine;

[System.Serializable]
public class lookPlayerAlway : MonoBehaviour
{
 	
 	public void Start ()
	{
		
	}
	
	
	 //สั่งบอสมองผู้เล่นอยาตลอดเวลา
	public void Update ()
	{
	
		if(transform.position.z >= -0.5f)
		{
		}
		
	   else
	   {
            GameObject player = GameObject.FindWithTag("player");
            transform.LookAt(player.transform);
		}
        
	    
        
	}

	
}

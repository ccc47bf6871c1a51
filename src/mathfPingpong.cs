/*
 * Defines a component with an empty Update, so it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class mathfPingpong : MonoBehaviour
{
 	
 	public void Update ()
	{
	
	
	}
	
}

/*
 * After waiting timedd seconds from start, cross-fades this object's animation to the lightAnim
 * clip.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class lightAnim : MonoBehaviour
{
	public float timedd;

	public IEnumerator Start ()
	{
    
    yield return new WaitForSeconds(timedd);
    animation.CrossFade("lightAnim");
    
 	}
 	
 	
}

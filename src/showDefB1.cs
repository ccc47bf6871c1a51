/*
 * Each frame shows bb's renderer once WaterCollsion.defBoss is 1 and cc's once defBossA is 1; this
 * code never hides them again.
 */
using UnityEngine;

[System.Serializable]
public class showDefB1 : MonoBehaviour{
    public GameObject  bb;
    public GameObject  cc;

  public virtual void  Start (){
 
  }

  public virtual void  Update (){
  if (WaterCollsion.defBoss == 1)bb.renderer.enabled = true;
  if (WaterCollsion.defBossA == 1)cc.renderer.enabled = true;
 }
  
}

/*
 * Removes this object once its x reaches 10 or less. Past x < -2 it also sets a shared no-damage
 * flag and spawns the Excitdeply prefab slightly above it.
 */
using UnityEngine;

[System.Serializable]
public class ControlSubmon : MonoBehaviour {	
       public GameObject Excitdeply;
      
	
      /// <summary>
      /// Static, so every instance shares one flag, and each new instance's Awake clears it for all
      /// of them.
      /// </summary>
      [System.NonSerialized]
      static public bool dontDamage;
  
		public void Awake () {
          
         dontDamage = false;
        

		
	}

	// Update is called once per frame
	public void Update () {
    	
             if ( transform.position.x<= 10)  {
    	    Destroy(gameObject);}
               // Destroy takes effect only after the current frame's updates, so this block still
               // runs after the one above.
               if (transform.position.x < -2) 
  		    {	dontDamage = true;
                   if (dontDamage == true)
                   { 
                      GuiExcitr1 = true;
                      GuiExcitr();	
                      collider.enabled =false;
		      Destroy(gameObject);
              	             
	                

		      
	       		}      
		} 
		
		}      
   

	private bool GuiExcitr1 = false;

         public void GuiExcitr() {
	if(GuiExcitr1 == (true)) {
         Instantiate(Excitdeply, new Vector3(transform.position.x +0.3f, transform.position.y+1, transform.position.z ), transform.rotation);
			GuiExcitr1 = false;
	
					
		}
	
	}

	
}

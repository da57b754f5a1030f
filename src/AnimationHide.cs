/*
 * Keeps this object's Animation component switched off except while a Player-tagged collider is
 * inside its trigger, enabling it on entry and disabling it again on exit.
 */
using UnityEngine;

public class AnimationHide : MonoBehaviour
{
 
    
    void Start()
    {
        GetComponent<Animation>().enabled = false;
       
    }

    void OnTriggerEnter(Collider other) 
           {
               if (other.gameObject.tag == "Player")
                   {
                        GetComponent<Animation>().enabled = true;
                   }
        

            }


 void OnTriggerExit(Collider other) 
           {
               if (other.gameObject.tag == "Player")
                   {
                        GetComponent<Animation>().enabled = false;
                   }
        

            }
}

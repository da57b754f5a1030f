/*
 * Removes this object as soon as a Player-tagged collider enters its trigger.
 */
using UnityEngine;

public class PowerTrig : MonoBehaviour
{
   void OnTriggerEnter(Collider other) 
{
    if(other.gameObject.tag == "Player")
    {
        Destroy(this.gameObject);

    }
}


}

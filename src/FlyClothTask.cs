/*
 * Works as a one-time task pickup: on player entry it hides the leaves, adds one task to
 * Task_manager, shows its symbol and asks Task_manager to react to the new count.
 */
using UnityEngine;

public class FlyClothTask : MonoBehaviour
{
  public GameObject symbol;
  public GameObject leaves;
    void Start()
    {
        symbol.SetActive(false);
       
    }

      void OnTriggerEnter(Collider other) 
           {
               if (other.gameObject.tag == "Player")
                   {
                       leaves.SetActive(false);
                    Task_manager.TaskManager.TaskCount++;
                    // Turning the collider off keeps a second entry from counting the task twice.
                    GetComponent<BoxCollider>().enabled = false;
                   
                    LightPower.Light.Power();

                      symbol.SetActive(true);
                   
                    // Has to come after the increment so that check reacts to the updated
                    // TaskCount.
                    Task_manager.TaskManager.check();
                   
                   
                   }
        }
}

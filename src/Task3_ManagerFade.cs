/*
 * Runs a one-time task trigger with a short cutscene: the player's entry hides the leaves, adds
 * one task to Task_manager, shows the symbol and switches to Cam2. The coroutine then plays
 * buddha's "appear", shows PowerGrp for four seconds and brings back the main camera group.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Task3_ManagerFade : MonoBehaviour
{
    public GameObject leaves;
    public GameObject PowerGrp;
    public Animator buddha;
    public GameObject MaincameraGrp;
    public GameObject Cam2;
   public GameObject symbol;
    void Start()
    {
         symbol.SetActive(false);
        PowerGrp.SetActive(false);

        MaincameraGrp.SetActive(true);
        Cam2.SetActive(false);
        symbol.SetActive(false);
        leaves.SetActive(true);

    }

      void OnTriggerEnter(Collider other) 
           {
               if (other.gameObject.tag == "Player")
                   {
                       leaves.SetActive(false);

                       PlayerUI_ControlsHide.ControlsHide.off();
                        MaincameraGrp.SetActive(false);
                        Cam2.SetActive(true);
                        Task_manager.TaskManager.TaskCount++;

                       GetComponent<BoxCollider>().enabled = false;

                      symbol.SetActive(true);
                    
                     
                    // check runs after the increment so it reacts to the count that already
                    // includes this task.
                    Task_manager.TaskManager.check();
                      StartCoroutine(wait());


                      
                      
                      
                   }
        }

         /// <summary>
         /// Measured from entry, power and buddha come at one second; PowerGrp is hidden and the
         /// camera and controls come back at five seconds.
         /// </summary>
         IEnumerator wait()
        {
            yield return new WaitForSeconds(1);
                       LightPower.Light.Power();
            buddha.SetTrigger("appear");

             PowerGrp.SetActive(true);

            yield return new WaitForSeconds(4);

             PowerGrp.SetActive(false);

             PlayerUI_ControlsHide.ControlsHide.Start();
             MaincameraGrp.SetActive(true);
             Cam2.SetActive(false);


        }
}

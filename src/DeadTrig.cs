/*
 * Restarts the current scene, by reloading it under its own name, when a Player-tagged collider
 * enters the trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DeadTrig : MonoBehaviour
{
    void OnTriggerEnter(Collider other) 
{
    if(other.gameObject.tag == "Player")
    {
        
      SceneManager.LoadScene(SceneManager.GetActiveScene().name);
       
       

    }
}

}

/*
 * Works as a one-time symbol pickup: on player entry it spawns JumpPowerPrefab at the player,
 * plays the String clip, shows Symbol, calls C1TaskManger's msg and removes itself three seconds
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SymbolTrigger : MonoBehaviour
{
    public Transform Player;
    public GameObject Symbol;
    public AudioClip String; 
    public GameObject JumpPowerPrefab;

    void Start()
    {
        Symbol.SetActive(false);
    }

      void OnTriggerEnter(Collider other) 
           {
               if (other.gameObject.tag == "Player")
                   {
                        // Turning off the sphere collider first stops a second entry from spawning
                        // another prefab during the three seconds before the object is destroyed.
                        GetComponent<SphereCollider>().enabled = false;
                        Instantiate(JumpPowerPrefab, Player.transform.position, Quaternion.identity);
                      GetComponent<AudioSource>().PlayOneShot(String);
                         Symbol.SetActive(true);
                      C1TaskManger.C1TaskM.msg();

                      StartCoroutine(WaitCam());
                   }
              }

           IEnumerator WaitCam()
    {
        yield return new WaitForSeconds(3);
        Destroy(this.gameObject);
    }
}

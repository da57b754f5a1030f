/*
 * Runs a one-time cutscene: on player entry it saves a persistent "Crossed" flag, enables
 * FallTriggers, switches to Cam1 and raises the pillar. It moves the player to SpawnPoint after
 * two seconds and returns to the main camera eight seconds after that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PillarRise : MonoBehaviour
{
    public static PillarRise PillarRiseTrigger;
    public GameObject FallTriggers;
    public Transform SpawnPoint;
    public Transform Player;
    public Animator risingPillar;
     public GameObject MainCam;
    public GameObject Cam1;
    
    void Awake()
    {
        PillarRiseTrigger = this;
    }
    void Start()
    {
        // The flag outlives scene reloads, so once the pillar has risen, FallTriggers are active
        // from the start of the scene.
        if(PlayerPrefs.HasKey("Crossed"))
        {
            FallTriggers.SetActive(true);
        }
        else
        {
           FallTriggers.SetActive(false); 
        }

         MainCam.SetActive(true);
        Cam1.SetActive(false);


    }

    
    
void OnTriggerEnter(Collider other) 
{
    if(other.gameObject.tag == "Player")
    {
        PlayerPrefs.SetInt("Crossed",1);
        GetComponent<BoxCollider>().enabled = false;
        FallTriggers.SetActive(true);
        PlayerUI_ControlsHide.ControlsHide.off();
                        MainCam.SetActive(false);
                        Cam1.SetActive(true);
        risingPillar.SetTrigger("rise");
        StartCoroutine(wait());
    }

    
}

/// <summary>
/// Teleports the player at two seconds and restores the camera and controls at ten seconds.
/// </summary>
IEnumerator wait()
{
    yield return new WaitForSeconds(2);
    Player.transform.position = SpawnPoint.transform.position;

    yield return new WaitForSeconds(8);
    MainCam.SetActive(true);
                        Cam1.SetActive(false);
                         PlayerUI_ControlsHide.ControlsHide.Start();

}

}

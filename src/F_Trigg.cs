/*
 * On player entry, plays a door sound, sets DoorsOpen.Doors.Open so the door starts moving,
 * switches to Cam3 and loads Chapter3.2 six seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class F_Trigg : MonoBehaviour
{
    public GameObject MainCam;
    public GameObject Cam3;
   public AudioClip DoorOpenSound;
    
    void Start()
    {
        MainCam.SetActive(true);
        Cam3.SetActive(false);
    }

   
    void OnTriggerEnter(Collider other) 
{
    if(other.gameObject.tag == "Player")
    {
        PlayerUI_ControlsHide.ControlsHide.off();
        GetComponent<AudioSource>().PlayOneShot(DoorOpenSound);
        // Needs a DoorsOpen in this scene to have already run Awake, because its static field is
        // the only link to it.
        DoorsOpen.Doors.Open = true;
        MainCam.SetActive(false);
                        Cam3.SetActive(true);
        StartCoroutine(wait());
        
       
    }
}
 IEnumerator wait()
 {
     yield return new WaitForSeconds(6);

     SceneManager.LoadScene("Chapter3.2");
 }

}

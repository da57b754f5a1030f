/*
 * When the player enters, plays the gate's "Open" animation slowly with a door sound and switches
 * to Cam3. It then fades, records chapter 3 as completed and loads Chapter4.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndChapter3 : MonoBehaviour
{
   public GameObject MainCam;
    public GameObject Cam3;
   public AudioClip DoorOpenSound;
    public Animation Gate;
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

        // At speed 0.2 the clip plays at one fifth of its rate, so a one-second clip lasts five
        // seconds.
        Gate.GetComponent<Animation>()["Open"].speed = 0.2f;
        Gate.GetComponent<Animation>().Play("Open");
        MainCam.SetActive(false);
                        Cam3.SetActive(true);
        StartCoroutine(wait());
        
        
       
    }
}
 /// <summary>
 /// Gives six seconds of gate view, then starts the fade and loads the scene three seconds later,
 /// nine seconds in all.
 /// </summary>
 IEnumerator wait()
 {
     yield return new WaitForSeconds(6);
        FadeInOut.Instance.Fade(true, 2f);
     yield return new WaitForSeconds(3);
     PlayerPrefs.SetString("Completed3", "3");
         SceneManager.LoadScene("Chapter4");
 }

}

/*
 * On player entry, fires the sandfall "disappear" animation trigger and switches to Cam3. After
 * six seconds it fades, then two seconds later stores chapter 2 as completed and loads Chapter3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Finish_PointTrig : MonoBehaviour
{
    public GameObject MainCam;
    public GameObject Cam3;
    public Animator sandfall;
    
    

    void Start()
    {
        MainCam.SetActive(true);
        Cam3.SetActive(false);
       
    }

    void Update()
    {
        
    }
void OnTriggerEnter(Collider other) 
{
    if(other.gameObject.tag == "Player")
    {
        sandfall.SetTrigger("disappear");
        PlayerUI_ControlsHide.ControlsHide.off();
        MainCam.SetActive(false);
        Cam3.SetActive(true);
        StartCoroutine(wait());
    }

    
}

IEnumerator wait()
{
    yield return new WaitForSeconds(6);
    FadeInOut.Instance.Fade(true, 2f);
    yield return new WaitForSeconds(2);
     // PlayerPrefs keeps this key across scene loads and sessions, so the flag survives the
     // LoadScene that follows.
     PlayerPrefs.SetString("Completed2", "2");
    SceneManager.LoadScene("Chapter3");


}
}

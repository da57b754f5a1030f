/*
 * On player entry, activates the end camera, which is hidden at start, then loads the scene named
 * EndScene two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class THEEND_trigger : MonoBehaviour
{
    public GameObject CamEnd;

    void Start()
    {
        CamEnd.SetActive(false);
    }
    
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            CamEnd.SetActive(true);
            StartCoroutine(wait());
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("EndScene");
    }
}

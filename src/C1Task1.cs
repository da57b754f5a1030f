/*
 * Plays a one-off scripted sequence when the Player enters this trigger: the main camera is
 * swapped for a dummy camera, Task2 is activated, and WaitCam then shows the power group and
 * symbol, plays a sound, spawns a prefab at the player's hip and hands the camera back before
 * destroying this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C1Task1 : MonoBehaviour
{

    public GameObject MainCam;
    public GameObject PapersParticle;
    public GameObject Task2;
    public GameObject Task3;

    public Transform PlayerHip;
    public AudioClip StringSound;
    public GameObject JumpPowerPrefab;
    public GameObject symbol;
    public GameObject CamDummy;
    public GameObject PowerGrp;
    // Use this for initialization
    void Start()
    {
        // Everything revealed later starts hidden, and Task2 and Task3 stay inactive until this
        // trigger fires.
        PowerGrp.SetActive(false);
        MainCam.SetActive(true);
        CamDummy.SetActive(false);
        symbol.SetActive(false);
        Task2.SetActive(false);
        Task3.SetActive(false);
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Disabling the collider stops a second entry from starting the sequence again.
            GetComponent<BoxCollider>().enabled = false;
            PlayerUI_ControlsHide.ControlsHide.off();
            PapersParticle.SetActive(false);
            MainCam.SetActive(false);
            CamDummy.SetActive(true);
            Task2.SetActive(true);
            StartCoroutine(WaitCam());

        }

    }

    IEnumerator WaitCam()
    {
        yield return new WaitForSeconds(1.0f);
        PowerGrp.SetActive(true);
        symbol.SetActive(true);
        // The power effect runs for about four seconds before the sound and the spawned prefab end
        // it.
        yield return new WaitForSeconds(4.0f);
        GetComponent<AudioSource>().PlayOneShot(StringSound);
        Instantiate(JumpPowerPrefab, PlayerHip.transform.position, Quaternion.identity);
        PowerGrp.SetActive(false);
        yield return new WaitForSeconds(1.0f);
        PlayerUI_ControlsHide.ControlsHide.Start();
        CamDummy.SetActive(false);
        MainCam.SetActive(true);
        Destroy(gameObject);
    }
}

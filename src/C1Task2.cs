/*
 * Runs the second task's cutscene once when the Player enters: the camera is swapped and Task3
 * activated, then after one second the power group appears, and four seconds later a sound plays,
 * a prefab spawns at the player, the glow lights switch on and the buddha Animator gets its appear
 * trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C1Task2 : MonoBehaviour
{
    public Transform Player;
    public GameObject MainCam;
    public GameObject PapersParticle;
    public GameObject CamDummy;
    public AudioClip StringSound;
    public GameObject JumpPowerPrefab;
    public GameObject GlowLights;
    public GameObject PowerGrp;
    public Animator buddha;
    public GameObject Task3;
    // Use this for initialization
    void Start()
    {
        MainCam.SetActive(true);
        CamDummy.SetActive(false);
        GlowLights.SetActive(false);
        PowerGrp.SetActive(false);
        Task3.SetActive(false);
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Turning the collider off keeps the sequence from restarting while the object still
            // exists.
            GetComponent<BoxCollider>().enabled = false;
            PlayerUI_ControlsHide.ControlsHide.off();
            PapersParticle.SetActive(false);
            MainCam.SetActive(false);
            CamDummy.SetActive(true);
            Task3.SetActive(true);
            StartCoroutine(WaitCam());

        }

    }

    IEnumerator WaitCam()
    {
        yield return new WaitForSeconds(1.0f);
        PowerGrp.SetActive(true);
        yield return new WaitForSeconds(4.0f);
        GetComponent<AudioSource>().PlayOneShot(StringSound);
        Instantiate(JumpPowerPrefab, Player.transform.position, Quaternion.identity);
        GlowLights.SetActive(true);
        buddha.SetTrigger("appear");
        PowerGrp.SetActive(false);
        // The two-second pause gives the appear animation time before the main camera returns and
        // this object is destroyed.
        yield return new WaitForSeconds(2.0f);
        PlayerUI_ControlsHide.ControlsHide.Start();
        CamDummy.SetActive(false);
        MainCam.SetActive(true);
        Destroy(gameObject);
    }
}

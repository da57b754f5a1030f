/*
 * Handles the third task: on Player entry it swaps to the dummy camera, and one second later it
 * plays a sound, spawns a prefab, lights the glow material and raises the walk path, returning the
 * camera five seconds after that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C1Task3 : MonoBehaviour
{
    public Transform Player;
    public GameObject MainCam;
    public GameObject PapersParticle;
    public GameObject CamDummy;
    public AudioClip StringSound;
    public GameObject JumpPowerPrefab;
    public Material GlowLights;
    public Animator walkPath;
    // Use this for initialization
    void Start()
    {
        MainCam.SetActive(true);
        CamDummy.SetActive(false);

        // The keyword is changed on the referenced material, so every renderer sharing it stays
        // dark until WaitCam enables emission.
        GlowLights.DisableKeyword("_EMISSION");

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            PlayerUI_ControlsHide.ControlsHide.off();
            PapersParticle.SetActive(false);
            MainCam.SetActive(false);
            CamDummy.SetActive(true);
            StartCoroutine(WaitCam());

        }

    }

    IEnumerator WaitCam()
    {
        yield return new WaitForSeconds(1.0f);
        GetComponent<AudioSource>().PlayOneShot(StringSound);
        Instantiate(JumpPowerPrefab, Player.transform.position, Quaternion.identity);
        GlowLights.EnableKeyword("_EMISSION");
        // The walk path's MeshCollider is enabled only here, so it cannot be collided with before
        // it appears.
        walkPath.GetComponent<MeshCollider>().enabled = true;
        walkPath.SetTrigger("appear");
        yield return new WaitForSeconds(5.0f);
        PlayerUI_ControlsHide.ControlsHide.Start();
        CamDummy.SetActive(false);
        MainCam.SetActive(true);
        Destroy(gameObject);
    }

}

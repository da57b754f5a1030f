/*
 * On player entry, disables its sphere collider so it fires once and spawns JumpPowerPrefab at the
 * player's position. It then plays the clip, reveals the symbol and adds one to SymbolManager's
 * GlowCount.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SymbolGlowTrigger : MonoBehaviour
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
            GetComponent<SphereCollider>().enabled = false;
            Instantiate(JumpPowerPrefab, Player.transform.position, Quaternion.identity);

            GetComponent<AudioSource>().PlayOneShot(String);

            Symbol.SetActive(true);
            SymbolManager.SM.GlowCount++;

            StartCoroutine(WaitCam());
        }
    }

    IEnumerator WaitCam()
    {
        yield return new WaitForSeconds(3f);

        // Destroy(this) removes only this component after three seconds, so the GameObject and its
        // revealed symbol stay.
        Destroy(this);
    }
}

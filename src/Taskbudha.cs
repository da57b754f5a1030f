/*
 * Runs a cutscene when the player enters: the leaves are removed, the controls hidden, the final
 * trigger enabled and the view switched to Cam2. The coroutine then powers the light, plays the
 * appear animation and shows PowerGrp for four seconds. After that it restores the controls and
 * the main camera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Taskbudha : MonoBehaviour
{
    public GameObject leaves;

    public GameObject PowerGrp;
    public GameObject finalTrig;

    public Animator buddha;

    public GameObject MaincameraGrp;
    public GameObject Cam2;

    public GameObject symbol;

    void Start()
    {
        symbol.SetActive(false);
        PowerGrp.SetActive(false);

        MaincameraGrp.SetActive(true);
        Cam2.SetActive(false);

        symbol.SetActive(false);
        leaves.SetActive(true);
        finalTrig.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            leaves.SetActive(false);
            PlayerUI_ControlsHide.ControlsHide.off();

            finalTrig.SetActive(true);

            MaincameraGrp.SetActive(false);
            Cam2.SetActive(true);

            // Disabling the collider keeps the cutscene from starting again when the player
            // re-enters.
            GetComponent<BoxCollider>().enabled = false;

            symbol.SetActive(true);

            StartCoroutine(wait());
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(1f);

        LightPower.Light.Power();

        buddha.SetTrigger("appear");

        PowerGrp.SetActive(true);
        yield return new WaitForSeconds(4f);

        PowerGrp.SetActive(false);
        PlayerUI_ControlsHide.ControlsHide.Start();

        MaincameraGrp.SetActive(true);
        Cam2.SetActive(false);
    }
}

/*
 * Ends the chapter: when the Player enters, the view switches to Cam4, the power effect and gate
 * opening play, and after a fade the Completed1 preference is stored as "1" and the Chapter2 scene
 * is loaded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class C1Task4 : MonoBehaviour
{
    public Transform Player;
    public GameObject MainCam;
    public GameObject Cam4;
    public GameObject PaperParticles;
    public AudioClip DoorOpenSound;
    public GameObject PowerGrp;
    public AudioClip StringSound;
    public GameObject JumpPowerPrefab;
    public Animator Gate;
    // Use this for initialization
    void Start()
    {
        MainCam.SetActive(true);
        Cam4.SetActive(false);
        PowerGrp.SetActive(false);
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
        MainCam.SetActive(false);
        Cam4.SetActive(true);
        PlayerUI_ControlsHide.ControlsHide.off();
        PaperParticles.SetActive(false);
      StartCoroutine(Wait());
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1.0f);
        PowerGrp.SetActive(true);
        // Both clips go through PlayOneShot on the same AudioSource, so they overlap instead of
        // one cutting the other off.
        GetComponent<AudioSource>().PlayOneShot(DoorOpenSound);
        GetComponent<AudioSource>().PlayOneShot(StringSound);
        Instantiate(JumpPowerPrefab, Player.transform.position, Quaternion.identity);
        Gate.SetTrigger("Open");
        yield return new WaitForSeconds(4.0f);
        PowerGrp.SetActive(false);
        yield return new WaitForSeconds(3.0f);
        // Counted from entry, the gate opens at 1 s, the power group hides at 5 s, the fade starts
        // at 8 s and the scene loads at 11 s.
        FadeInOut.Instance.Fade(true, 2f);
        yield return new WaitForSeconds(3.0f);
        PlayerPrefs.SetString("Completed1", "1");
        SceneManager.LoadScene("Chapter2");
    }
}

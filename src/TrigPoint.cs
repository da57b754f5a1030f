/*
 * On player entry, fades the screen. Three seconds later it swaps the active scenery from Set1 to
 * Set2 and moves the player to SpawnPoint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrigPoint : MonoBehaviour
{
    public Transform Player;
    public Transform SpawnPoint;

    public GameObject Set1;
    public GameObject Set2;

    void Start()
    {
        Set1.SetActive(true);
        Set2.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            FadeInOut.Instance.Fade(false, 2f);
            FadeInOut.Instance.Fade(false, 2f);

            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        // The three-second wait is longer than the 2f passed to Fade, so the swap and teleport
        // come after that interval.
        yield return new WaitForSeconds(3f);
        Set1.SetActive(false);
        Set2.SetActive(true);

        Player.transform.position = SpawnPoint.transform.position;
    }
}

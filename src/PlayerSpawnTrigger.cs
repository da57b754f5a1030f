/*
 * On every player entry, fades with FadeInOut, moves Player to SpawnPoint two seconds in, and two
 * seconds after that calls the opposite fade.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerSpawnTrigger : MonoBehaviour
{
    public Transform SpawnPoint;
    public Transform Player;

void OnTriggerEnter(Collider other) 
{
    if(other.gameObject.tag == "Player")
    {
        FadeInOut.Instance.Fade(true, 2f);
        StartCoroutine(wait());
    }

    
}

IEnumerator wait()
{
    yield return new WaitForSeconds(2);
    Player.transform.position = SpawnPoint.transform.position;

     yield return new WaitForSeconds(2);
    FadeInOut.Instance.Fade(false, 2f);

}

}

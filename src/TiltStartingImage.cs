/*
 * Destroys its own object four seconds after Start, so it is shown only for those first four
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TiltStartingImage : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(wait());
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(4);
        Destroy(this.gameObject);
    }
}

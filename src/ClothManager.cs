/*
 * Counts cloth pickups reported by ClothTrigs through the static clothmngr reference. Once Count
 * equals exactly 12, it ramps the door's dissolve shader value every frame, then destroys the door
 * and this object five seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ClothManager : MonoBehaviour
{
    public static ClothManager clothmngr;

    public int Count;
    public Renderer DoorDissolve;
    float di;

    private void Awake() {
        clothmngr = this;
    }

    void Update()
    {
        if(Count == 12)
        {
            // di rises 0.05 per frame, so it reaches 1.0 after 20 frames.
            di = di + 0.05f;
            DoorDissolve.GetComponent<Renderer>().material.SetFloat("_DissolveIntensity", di);
            StartCoroutine(wait());
        }
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(5f);
        Destroy(DoorDissolve.gameObject);

        Destroy(this.gameObject);
    }
}

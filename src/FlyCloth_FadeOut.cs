/*
 * Dissolves this cloth once the Player touches it: the trigger sets Out and counts the cloth on
 * PillarRiseTrigManager.PRTM, then Update raises the shader's _DissolveIntensity each frame and
 * swaps to the glow texture until Wait destroys the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FlyCloth_FadeOut : MonoBehaviour
{
    public bool Out;
    private float di;
    public Texture PathRise_NormalTexture;
    public Texture PathRise_GlowTexture;
    // Use this for initialization
    void Start()
    {
        GetComponent<Renderer>().material.SetFloat("_DissolveIntensity", 0f);
        GetComponent<SkinnedMeshRenderer>().material.mainTexture = PathRise_NormalTexture;
    }

    // Update is called once per frame
    void Update()
    {
        if (Out)
        {
            // The step is per frame, not per second, so the value reaches 1 after 20 frames.
            di += 0.05f;
            GetComponent<Renderer>().material.SetFloat("_DissolveIntensity", di);
            GetComponent<SkinnedMeshRenderer>().material.mainTexture = PathRise_GlowTexture;
            StartCoroutine(Wait());
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Out = true;
            PillarRiseTrigManager.PRTM.FlyClothCount++;

        }

    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(5.0f);
        Destroy(gameObject, 1.0f);
    }
}

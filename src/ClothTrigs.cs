/*
 * On first player contact, each cloth swaps to the glow texture and plays its disappear animation.
 * It disables its box collider so it is counted only once, then increments ClothManager's shared
 * Count.
 */
using UnityEngine;

public class ClothTrigs : MonoBehaviour
{
    public Texture PathRise_NormalTexture;
    public Texture PathRise_GlowTexture;

    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            GetComponent<MeshRenderer>().material.mainTexture = PathRise_GlowTexture;
            GetComponent<Animator>().SetTrigger("disappear");
            GetComponent<BoxCollider>().enabled = false;

            ClothManager.clothmngr.Count++;
        }
    }
}

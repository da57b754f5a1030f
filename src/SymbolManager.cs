/*
 * Holds the shared GlowCount that SymbolGlowTrigger instances raise. The end trigger's collider
 * and particles start disabled, and Update switches them on while GlowCount equals exactly 6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SymbolManager : MonoBehaviour
{
    public static SymbolManager SM;

    public int GlowCount;

    public GameObject EndTrig;
    public GameObject EndTrigParticles;

    private void Awake()
    {
        SM = this;
    }
    void Start()
    {
        EndTrig.GetComponent<BoxCollider>().enabled = false;
        EndTrigParticles.SetActive(false);
    }

    private void Update()
    {
        if (GlowCount == 6)
        {
            EndTrig.GetComponent<BoxCollider>().enabled = true;
            EndTrigParticles.SetActive(true);
        }
    }
}

using UnityEngine;

public class SymbolLevel3Trigger : MonoBehaviour
{
    public GameObject SymbolsGrp;
    public GameObject leaves;

    /// <summary>
    /// Static, so every instance shares it; OpenBuddhaTrigger sets it to zero when the level starts.
    /// </summary>
    public static int count;

    void Start()
    {
        SymbolsGrp.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            LightPower.Light.Power();

            GetComponent<BoxCollider>().enabled = false;
            leaves.SetActive(false);
            count++;

            SymbolsGrp.SetActive(true);
        }
    }
}

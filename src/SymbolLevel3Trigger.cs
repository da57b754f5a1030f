using UnityEngine;

public class SymbolLevel3Trigger : MonoBehaviour
{
    public GameObject SymbolsGrp;
    public GameObject leaves;

    /// <summary>
    /// Static, so every instance shares it and a scene reload does not reset it.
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

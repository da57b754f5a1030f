/*
 * Resets the static SymbolLevel3Trigger.count on Start and shows buddhatrig once that count
 * reaches exactly 3, logging every frame while it stays at 3.
 */
using UnityEngine;

public class OpenBuddhaTrigger : MonoBehaviour
{
    public GameObject buddhatrig;
    void Start()
    {
        buddhatrig.SetActive(false);
        SymbolLevel3Trigger.count = 0;
    }

    void Update()
    {
        if(SymbolLevel3Trigger.count == 3)
        {
            buddhatrig.SetActive(true);
            Debug.Log("SymbolLevel3Trigger.count");
        }
    }

}

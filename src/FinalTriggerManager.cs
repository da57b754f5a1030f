/*
 * Counts glowing symbols in the shared SymbolGlowCount and shows F_Trigger once the count equals
 * 2. Nothing here hides it again, so a later reset of the count leaves it shown.
 */
using UnityEngine;

public class FinalTriggerManager : MonoBehaviour
{
    public static FinalTriggerManager FinalTigg;
    public GameObject F_Trigger;
    public int SymbolGlowCount;
    void Awake()
    {
        FinalTigg = this;
    }
    void Start()
    {
        F_Trigger.SetActive(false);
    }

    void Update()
    {
        if(SymbolGlowCount == 2)
        {
            F_Trigger.SetActive(true);
        }
    }
}

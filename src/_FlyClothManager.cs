/*
 * Collects FlyCount increments from the fly cloths and shows SymbolMainGRP once the count equals
 * exactly 3. It stays shown even if the count later moves past 3.
 */
using UnityEngine;

public class _FlyClothManager : MonoBehaviour
{
    public static _FlyClothManager _FlyMangr;
    public GameObject SymbolMainGRP;
    public int FlyCount;
    void Awake()
    {
        _FlyMangr = this;
    }
    void Start()
    {
        SymbolMainGRP.SetActive(false);
    }

    void Update()
    {
        if(FlyCount == 3)
        {
            SymbolMainGRP.SetActive(true);
        }
    }
}

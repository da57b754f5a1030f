/*
 * Hides PillarRiseTrigger in Awake and shows it once the shared FlyClothCount equals exactly 2;
 * after that it is never hidden again.
 */
using UnityEngine;

public class PillarRiseTrigManager : MonoBehaviour
{
    public static PillarRiseTrigManager PRTM;
    public int FlyClothCount;
    public GameObject PillarRiseTrigger;
    void Awake()
    {
        PRTM = this;
        PillarRiseTrigger.SetActive(false);

    }
    void Update()
    {
        if(FlyClothCount == 2)
        {
            PillarRiseTrigger.SetActive(true);
        }
    }
}

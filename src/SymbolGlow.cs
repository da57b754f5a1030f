using UnityEngine;

public class SymbolGlow : MonoBehaviour
{
    public GameObject SymbolsGrp;
    
    void Start()
    {
        SymbolsGrp.SetActive(false);
    }

    void Update()
    {
        
    }


void OnTriggerEnter(Collider other) 
{
    if(other.gameObject.tag == "Player")
    {
        // Each entry adds one; FinalTriggerManager shows the final trigger at exactly two.
        FinalTriggerManager.FinalTigg.SymbolGlowCount ++;
        LightPower.Light.Power();
      SymbolsGrp.SetActive(true);
        
    }
}
}

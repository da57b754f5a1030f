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
        // The collider goes off so each symbol adds one; FinalTriggerManager shows the final
        // trigger at exactly two.
        GetComponent<Collider>().enabled = false;
        FinalTriggerManager.FinalTigg.SymbolGlowCount ++;
        LightPower.Light.Power();
      SymbolsGrp.SetActive(true);
        
    }
}
}

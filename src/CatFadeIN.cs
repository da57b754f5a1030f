/*
 * Once FinalTriggerManager's SymbolGlowCount reaches 2, switches from MainCam to Cam2 and
 * dissolves this object's material in. Six seconds later it resets the count and brings the main
 * camera back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CatFadeIN : MonoBehaviour
{

    public GameObject MainCam;
    public GameObject Cam2;

     /// <summary>
     /// Dissolve intensity starts at 1 and drops by 0.05 each frame while the count is 2, so it
     /// reaches 0 after 20 frames and is not clamped there.
     /// </summary>
     float di = 1;


    void Start()
    {
         MainCam.SetActive(true);
        Cam2.SetActive(false);

        this.GetComponent<Renderer>().material.SetFloat("_DissolveIntensity",1);
        
    }

    
    void Update()
    {

        if(FinalTriggerManager.FinalTigg.SymbolGlowCount == 2)
        {
            PlayerUI_ControlsHide.ControlsHide.off();
            MainCam.SetActive(false);
                        Cam2.SetActive(true);
             di = di - 0.05f;
             this.GetComponent<Renderer>().material.SetFloat("_DissolveIntensity",di);
              
              
              
             
            
            StartCoroutine(wait());
            
            
            
        }
        
    }

     /// <summary>
     /// Setting the count back to 0 is what stops Update from repeating the camera swap and the
     /// dissolve step.
     /// </summary>
     IEnumerator wait()
    {
      yield return new WaitForSeconds(6);
      FinalTriggerManager.FinalTigg.SymbolGlowCount = 0;
      PlayerUI_ControlsHide.ControlsHide.Start();
       MainCam.SetActive(true);
                        Cam2.SetActive(false);
                        
    }
}

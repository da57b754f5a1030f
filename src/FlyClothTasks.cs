/*
 * On player entry, swaps to the glow texture and dissolves the cloth frame by frame. After six
 * seconds it adds one to _FlyClothManager's FlyCount and destroys itself a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FlyClothTasks : MonoBehaviour
{
    public bool Out;
     /// <summary>
     /// Starts at 0 and rises by 0.1 each frame while Out is set, so it reads 1 after ten frames;
     /// there is no upper limit.
     /// </summary>
     float di;
     public Texture PathRise_NormalTexture;
   public Texture PathRise_GlowTexture;
   
   void Start()
    {
        this.GetComponent<Renderer>().material.SetFloat("_DissolveIntensity",0);
        GetComponent<SkinnedMeshRenderer>().material.mainTexture = PathRise_NormalTexture;
       

    }

    
    
    void Update()
    {
        if(Out)
        {
              di = di + 0.1f;
              this.GetComponent<Renderer>().material.SetFloat("_DissolveIntensity",di);
              

        }
    }

     void OnTriggerEnter(Collider other) 
           {
               if (other.gameObject.tag == "Player")
                   {
                  // Turning off the collider first makes sure Wait adds to the count only once per
                  // cloth.
                  GetComponent<BoxCollider>().enabled = false;
                      
                      LightPower.Light.Power();
                    
                     GetComponent<SkinnedMeshRenderer>().material.mainTexture = PathRise_GlowTexture;
                     
                     Out = true;
                     StartCoroutine(Wait());
                     
  
                   }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(6);
        _FlyClothManager._FlyMangr.FlyCount++;
           Destroy(this.gameObject,1f);
        
                    
    }
}

/*
 * Shows the glow texture while a Player-tagged object touches this solid collider and the normal
 * texture once contact ends; until the first contact the material keeps its own texture.
 */
using UnityEngine;

public class WalkPathGlow : MonoBehaviour
{

   MeshRenderer Mat;
    public Texture PathRise_NormalTexture;
   public Texture PathRise_GlowTexture;

     
    void OnCollisionEnter(Collision other)
       {

          if (other.gameObject.tag == "Player")
          {
               GetComponent<MeshRenderer>().material.mainTexture = PathRise_GlowTexture;
          }
       }

        void OnCollisionExit(Collision other)
       {

          if (other.gameObject.tag == "Player")
          {
               GetComponent<MeshRenderer>().material.mainTexture = PathRise_NormalTexture;
          }
       }
}

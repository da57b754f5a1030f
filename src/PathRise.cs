/*
 * Shows the glow texture while a Player-tagged object touches this solid collider and the normal
 * texture otherwise, beginning with the normal one in Start.
 */
using UnityEngine;

public class PathRise : MonoBehaviour
{
   public Texture PathRise_NormalTexture;
   public Texture PathRise_GlowTexture;

    void Start()
    {
        // Reading material gives this renderer its own copy of the material, so other objects that
        // share it keep their texture.
        GetComponent<MeshRenderer>().material.mainTexture = PathRise_NormalTexture;
    }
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

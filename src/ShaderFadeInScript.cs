/*
 * Reverses a dissolve: the intensity starts at 1 and, once INN is set, drops by 0.05 each frame,
 * reaching 0 after 20 frames.
 */
using UnityEngine;

public class ShaderFadeInScript : MonoBehaviour
{
    public static ShaderFadeInScript ShaderFadeMsg;
    public bool INN;
    private float di = 1f;
    void Awake()
    {
        // The static field lets other code find this instance and set INN.
        ShaderFadeMsg = this;
    }
    // Use this for initialization
    void Start()
    {
        GetComponent<Renderer>().material.SetFloat("_DissolveIntensity", 1f);
    }

    // Update is called once per frame
    void Update()
    {
        if (INN)
        {
            di -= 0.05f;
            GetComponent<Renderer>().material.SetFloat("_DissolveIntensity", di);
        }
    }
}

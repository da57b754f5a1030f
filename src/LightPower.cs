using UnityEngine;

public class LightPower : MonoBehaviour
{
    public static LightPower Light;
    public float PowerStep = 0.5f;

    void Awake()
    {
        Light = this;
    }

    // Each power the player gains makes this light one step brighter.
    public void Power()
    {
        GetComponent<Light>().intensity += PowerStep;
    }
}

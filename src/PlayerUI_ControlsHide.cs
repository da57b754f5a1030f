using UnityEngine;

public class PlayerUI_ControlsHide : MonoBehaviour
{
    public static PlayerUI_ControlsHide ControlsHide;
    public GameObject Controls;

    void Awake()
    {
        ControlsHide = this;
    }

    // Shows the player's on-screen controls; cutscenes call it to give them back.
    public void Start()
    {
        Controls.SetActive(true);
    }

    public void off()
    {
        Controls.SetActive(false);
    }
}

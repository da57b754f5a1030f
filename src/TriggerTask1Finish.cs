/*
 * At start, shows Girl2, hides the controls and activates Set_1. On player entry, it swaps to
 * Girl1 and Set_2, restores the controls, moves the player to SpawnPoint and disables the player's
 * AccelerometerInput.
 */
using UnityEngine;

public class TriggerTask1Finish : MonoBehaviour
{
    public GameObject Girl1;
    public GameObject Girl2;

    public Transform Player;
    public Transform SpawnPoint;

    public GameObject Set_1;
    public GameObject Set_2;

    void Start()
    {
        Girl1.SetActive(false);
        Girl2.SetActive(true);

        PlayerUI_ControlsHide.ControlsHide.off();

        Set_1.SetActive(true);
        Set_2.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            Girl1.SetActive(true);
            Girl2.SetActive(false);

            PlayerUI_ControlsHide.ControlsHide.Start();

            Player.transform.position = SpawnPoint.transform.position;

            Set_1.SetActive(false);
            Set_2.SetActive(true);

            Player.GetComponent<AccelerometerInput>().enabled = false;
        }
    }

    /// <summary>
    /// While Temp is true, Update repeats the teleport and set swap every frame, which pins the
    /// player at SpawnPoint.
    /// </summary>
    public bool Temp;
    void Update()
    {
        if(Temp == true)
        {
            Player.transform.position = SpawnPoint.transform.position;
            Set_1.SetActive(false);
            Set_2.SetActive(true);
        }
    }
}

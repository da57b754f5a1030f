using UnityEngine;

public class Pause : MonoBehaviour
{
    public GameObject PauseMenu;

    // Shows the pause menu and stops game time.
    public void PauseButton()
    {
        PauseMenu.SetActive(true);
        Time.timeScale = 0;
    }
}

/*
 * Shows the fly button image only while a player-tagged collider is inside this trigger; it is
 * hidden at start and again on exit.
 */
using UnityEngine;
using UnityEngine.UI;

public class FlyButtonTrigger : MonoBehaviour
{
    public Image FlyButton;

    void Start()
    {
        FlyButton.enabled = false;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            FlyButton.enabled = true;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            FlyButton.enabled = false;
        }
    }
}

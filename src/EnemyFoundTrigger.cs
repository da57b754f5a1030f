/*
 * When the player enters this zone, the spotlight turns red and aims at target every frame. After
 * 2.5 seconds the player object is destroyed and the light stops tracking. Two seconds after that,
 * the controls are hidden and the pause script's PauseButton is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyFoundTrigger : MonoBehaviour
{
    public GameObject Player;
    public Transform target;
    public Transform Light;
    public Light SpotLight;

    public Pause pauseScript;

    bool Spoted;

    private void Start()
    {
        pauseScript = pauseScript.GetComponent<Pause>();
    }

    void Update()
    {
        if (Spoted == true)
        {
            Light.transform.LookAt(target);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Spoted = true;
            SpotLight.GetComponent<Light>().color = Color.red;
            StartCoroutine(waitdestroy());
        }
    }

    IEnumerator waitdestroy()
    {
        yield return new WaitForSeconds(2.5f);
        
        Spoted = false;
        Destroy(Player.gameObject);

        yield return new WaitForSeconds(2f);

        PlayerUI_ControlsHide.ControlsHide.off();
        pauseScript.PauseButton();
    }
}

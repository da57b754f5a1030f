/*
 * Spins the object about its local up axis at 300 degrees a second.
 */
using UnityEngine;

public class Spin : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        transform.Rotate(Vector3.up, 300 * Time.deltaTime);
    }
}

using System;
using UnityEngine;

public class AccelerometerInput : MonoBehaviour
{
    public float MoveSpeed = 10f;
    public float tiltSpeed = 20f;

    
    // Update is called once per frame
    void Update()
    {
        Vector3 dir = Vector3.zero;

        

        // The forward run never depends on tilt; at MoveSpeed 10 and a 0.02 s frame the object
        // advances 0.2 units.
        this.transform.Translate(Vector3.forward * MoveSpeed * Time.deltaTime);

        // only the sideways tilt of the device steers the object
        dir.x = Input.acceleration.x;


        // clamp acceleration vector to unit sphere
        if (dir.sqrMagnitude > 1)
            dir.Normalize();

        // scale by frame time so the movement is per second instead of per frame
        dir *= Time.deltaTime;

        // Move object
        this.transform.Translate(dir * tiltSpeed);
    }
}

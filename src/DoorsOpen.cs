/*
 * Slides this object toward Dummy at Speed units per second once another script sets Open, and
 * stops exactly on Dummy without overshooting.
 */
using UnityEngine;

public class DoorsOpen : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so when there are several instances only the last one to wake is
    /// reachable here.
    /// </summary>
    public static DoorsOpen Doors;
     public Transform Dummy;
   public bool Open;
   public float Speed = 10f;
    void Awake()
    {
        Doors = this;
    }
    
    void Update()
    {
        if(Open)
        {
            transform.position = Vector3.MoveTowards(transform.position,Dummy.position,Speed * Time.deltaTime);
        }
    }
}

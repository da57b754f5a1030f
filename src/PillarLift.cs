/*
 * Moves the object toward its current patrol point, advances to the next point once within
 * reachDist, and wraps to the first point after the last.
 */
using UnityEngine;

public class PillarLift : MonoBehaviour
{
    public Transform[] PatrolPoints;
    int CurrentPoint;

    public float MoveSpeed = 2f;
    public float reachDist = 1f;

    void Start()
    {
    }

    void Update()
    {
        float dist = Vector3.Distance(PatrolPoints[CurrentPoint].position, transform.position);
        // Lerp by MoveSpeed times deltaTime eases in: with MoveSpeed 2 at 60 fps, each frame
        // closes about 3% of the remaining gap.
        transform.position = Vector3.Lerp(transform.position, PatrolPoints[CurrentPoint].position, MoveSpeed * Time.deltaTime);

        if (dist <= reachDist)
        {
            CurrentPoint++;
        }

        if (CurrentPoint >= PatrolPoints.Length)
        {
            CurrentPoint = 0;
        }
    }
}

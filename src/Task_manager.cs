/*
 * Keeps the shared task counter: each task trigger increments TaskCount and calls check. check
 * plays one path's "appear" trigger for counts 1 to 4 and shows PillarRiseTrigger at 5.
 */
using UnityEngine;

public class Task_manager : MonoBehaviour
{
    public int TaskCount;
    public static Task_manager TaskManager;
    public Animator Path1;
    public Animator Path2;
    public Animator Path3;
    public Animator Path4;
    public GameObject PillarRiseTrigger;
    void Awake()
    {
        TaskManager = this;
    }
    void Start()
    {
        PillarRiseTrigger.SetActive(false);
    }
   

   /// <summary>
   /// Only the current exact value matters: a count of 0 or above 5 does nothing, and calling check
   /// twice at the same count repeats that step.
   /// </summary>
   public void check()
   {
    if(TaskCount == 1)
    {
       Path1.SetTrigger("appear");
    }
    if(TaskCount == 2)
    {
        Path2.SetTrigger("appear");
    }
    if(TaskCount == 3)
    {
        Path3.SetTrigger("appear");
    }

    if(TaskCount == 4)
    {
        Path4.SetTrigger("appear");
    }
    if(TaskCount == 5)
    {
        PillarRiseTrigger.SetActive(true);
    }
   }
}

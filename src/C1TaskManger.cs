using UnityEngine;

public class C1TaskManger : MonoBehaviour
{
    public static C1TaskManger C1TaskM;
    private int SymbolCount;
    public GameObject FinalTrigger;

    void Awake()
    {
        C1TaskM = this;
    }
    // Use this for initialization
    void Start()
    {
        FinalTrigger.SetActive(false);
    }
    public void msg()
    {
        SymbolCount++;
    }
    // Update is called once per frame
    void Update()
    {
        // Exact equality: the final trigger appears once msg has been called four times, counted
        // from zero.
        if (SymbolCount == 4)
        {
            FinalTrigger.SetActive(true);
        }
    }
}

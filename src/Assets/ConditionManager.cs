using System.Collections.Generic;
using UnityEngine;

public class ConditionManager : MonoBehaviour
{
    public static ConditionManager instance;
    public List<ConditionType> reachedConditions = new List<ConditionType>();

    private void Awake()
    {
        instance = this;
    }

    public void ReachCondition(int type)
    {
        // The int is cast straight to ConditionType, so 1 means condition1; repeats are added
        // again and other values are stored as they are.
        reachedConditions.Add((ConditionType)type);
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

/*
 * Defines condition and card-action types and a tree of event nodes, then walks that tree on
 * clicks. On each click, the first node in the current list whose card matches CardHolder's state
 * and whose condition is none or already reached fires its event. The object's list is then
 * replaced by that node's children, advancing one step down the branch.
 */
using UnityEngine;
using UnityEngine.Events;

[System.Serializable]
public enum ConditionType {none, condition1, condition2 };
public enum CardState { None, Action1, Action2, Action3, Action4};
[System.Serializable]
public struct EventNode {
   public ConditionType condition;
   public CardState trigByCard;
   public UnityEvent onEvent;
   /// <summary>
   /// Nesting makes the nodes a tree; an empty array leaves the object with nothing more to fire.
   /// </summary>
   public EventNode[] allowedNextEvents;
}

public class InteractableObj : MonoBehaviour
{
    public EventNode[] allowedNextEvents;
    [HideInInspector] public UnityEvent OnAction1;
    [HideInInspector] public UnityEvent OnAction2;
    [HideInInspector] public UnityEvent OnAction3;
    [HideInInspector] public UnityEvent OnAction4;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnMouseDown()
    {
        foreach(EventNode node in allowedNextEvents)
        {
            // Nodes set to CardState.None match only while no card has been selected yet.
            if (CardHolder.instance.currState == node.trigByCard) 
            {
                if (node.condition == ConditionType.none || ConditionManager.instance.reachedConditions.Contains(node.condition))
                {
                    node.onEvent.Invoke();
                    // Break stops the loop over the old array, so one click fires at most one
                    // node.
                    allowedNextEvents = node.allowedNextEvents;
                    break;
                }
            }            
        }
    }
}

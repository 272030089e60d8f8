/*
 * Tracks which card action is currently selected and keeps the highlight on the last clicked card.
 * Cards report clicks through the static instance, which maps the card's index to currState and
 * refreshes the highlight on every card gathered from the children.
 */
using System.Collections.Generic;
using UnityEngine;

public class CardHolder : MonoBehaviour
{
    public static CardHolder instance;
    public CardState currState;
    public List<Card> cardList;

    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Only cards under this object at Start get their highlight switched off later.
        cardList = new List<Card> (GetComponentsInChildren<Card>());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnSelectCard(Card selectedCard)
    {
        int index = selectedCard.cardIndex;
        // An index outside 1 to 4 leaves currState unchanged, yet the highlight still moves to the
        // clicked card.
        switch(index)
        {
            case 1:
                currState = CardState.Action1;
                break;
            case 2:
                currState = CardState.Action2;
                break;
            case 3:
                currState = CardState.Action3;
                break;
            case 4:
                currState = CardState.Action4;
                break;
        }
        foreach(Card card in cardList)
        {
            // Clicking card 2 turns its frame on and every other listed frame off.
            card.SetHighlighted(card == selectedCard);
        }
    }
}

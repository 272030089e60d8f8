using UnityEngine;

public class Card : MonoBehaviour
{
    public SpriteRenderer sprRdr;
    public int cardIndex;
    public GameObject highlightFrame;

    // Start is called before the first frame update
    void Start()
    {
        sprRdr = GetComponent<SpriteRenderer>();
        // Hides the frame at start, so highlightFrame must be assigned in the inspector.
        SetHighlighted(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SetHighlighted(bool on)
    {
        highlightFrame.SetActive(on);
    }

    private void OnMouseDown()
    {
        // Clicks need a collider on this object; the holder sets the state and highlights only
        // this card.
        CardHolder.instance.OnSelectCard(this);
    }
}

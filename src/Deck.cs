using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The draw pile and the waste beside it. A draw turns dealCards cards face up onto the waste, and
/// only the top waste card is free. A draw from an empty pile turns the waste back over into it.
/// </summary>
public class Deck : MonoBehaviour
{
    public List<GameObject> pile = new List<GameObject>();
    public List<GameObject> waste = new List<GameObject>();
    public int dealCards = 3;
    public Vector3 wasteOffset = new Vector3(1.2f, 0f, 0f);
    private CardDealer tcd;

    void Start()
    {
        tcd = FindObjectOfType<CardDealer>();
    }

    public void SetDealCards(int cards)
    {
        dealCards = cards;
    }

    public void InsertCards(GameObject[] cards)
    {
        pile.AddRange(cards);
    }

    public void Draw()
    {
        if (pile.Count == 0)
        {
            // The waste goes back face down, so the first card drawn is on top again.
            for (int i = waste.Count - 1; i >= 0; i--)
            {
                pile.Add(waste[i]);
                waste[i].transform.position = tcd.deckArea.position;
                waste[i].GetComponent<Card>().Hide();
            }
            waste.Clear();
            return;
        }
        for (int i = 0; i < dealCards && pile.Count > 0; i++)
        {
            GameObject card = pile[pile.Count - 1];
            pile.RemoveAt(pile.Count - 1);
            waste.Add(card);
            card.transform.position = tcd.deckArea.position + wasteOffset;
            Card c = card.GetComponent<Card>();
            c.StartCoroutine(c.Reveal(0f));
        }
    }

    public bool IsFree(GameObject card)
    {
        return waste.Count > 0 && waste[waste.Count - 1] == card;
    }

    void NotifyCardRemoval(GameObject card)
    {
        pile.Remove(card);
        waste.Remove(card);
    }

    void ResetGame()
    {
        foreach (GameObject card in pile)
        {
            Destroy(card);
        }
        foreach (GameObject card in waste)
        {
            Destroy(card);
        }
        pile.Clear();
        waste.Clear();
    }
}

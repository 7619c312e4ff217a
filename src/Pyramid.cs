using UnityEngine;

/// <summary>
/// The 28 pyramid cards in holder order, apex first and row by row. A card is free when both cards
/// that cover it in the next row are gone. Removing the last card wins the round and asks for a
/// new deal.
/// </summary>
public class Pyramid : MonoBehaviour
{
    public GameObject[] cards = new GameObject[28];
    private Rules rules;

    void Start()
    {
        rules = FindObjectOfType<Rules>();
    }

    public void InsertCards(GameObject[] pyramidCards)
    {
        cards = (GameObject[])pyramidCards.Clone();
    }

    public bool IsFree(GameObject card)
    {
        int index = System.Array.IndexOf(cards, card);
        if (index < 0)
        {
            return false;
        }
        int row = 0;
        while ((row + 1) * (row + 2) / 2 <= index)
        {
            row++;
        }
        // The bottom row is never covered; card i of row r is covered by i + r + 1 and i + r + 2.
        if (row == 6)
        {
            return true;
        }
        return cards[index + row + 1] == null && cards[index + row + 2] == null;
    }

    void NotifyCardRemoval(GameObject card)
    {
        int index = System.Array.IndexOf(cards, card);
        if (index < 0)
        {
            return;
        }
        cards[index] = null;
        foreach (GameObject c in cards)
        {
            if (c != null)
            {
                return;
            }
        }
        rules.winning = true;
        rules.pyramidwin += 1;
        rules.Win();
        rules.shuffleDeck = true;
    }

    void ResetGame()
    {
        for (int i = 0; i < cards.Length; i++)
        {
            if (cards[i] != null)
            {
                Destroy(cards[i]);
            }
            cards[i] = null;
        }
    }

    /// <summary>
    /// The adventure's win has cleared the table: the round counts as won, so the next deal is not
    /// charged.
    /// </summary>
    public void AdventureWin()
    {
        rules.winning = true;
    }
}

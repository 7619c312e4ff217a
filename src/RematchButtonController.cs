/*
 * Wires a button to a rematch: Start adds the click listener to m_CdButton, and each click finds
 * the Rules object again and calls NetRematch on it.
 */
using UnityEngine;
using UnityEngine.UI;

public class RematchButtonController : MonoBehaviour
{
    public Button m_CdButton;
    Rules rules;

    // Use this for initialization
    void Start()
    {
        rules = FindObjectOfType<Rules>();
        Button btn = m_CdButton.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        rules = FindObjectOfType<Rules>();
        rules.NetRematch();
        Debug.Log("button1");
    }
}

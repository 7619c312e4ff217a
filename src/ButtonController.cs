/*
 * Hooks the inspector-assigned button so each click adds 1 to the NetPlayerController's
 * sendDelivery and logs it; the listener is only added in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonController : MonoBehaviour
{
    public Button m_CdButton;
    private NetPlayerController npc1;

    private void Start()
    {
        npc1 = FindObjectOfType<NetPlayerController>();

        Button tempButton = m_CdButton.GetComponent<Button>();
        tempButton.onClick.AddListener(TaskOnClick);
    }
    void TaskOnClick()
    {
        npc1.sendDelivery += 1;
        Debug.Log("button1");
    }
}

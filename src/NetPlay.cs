/*
 * Watches the scene's WFDeliveryScore and shows CompletedDeliverySalesButton once its
 * deliveryScore reaches 1. The Cd button logs messages and the current score when clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class NetPlay : MonoBehaviour
{
    private WFDeliveryScore theDs;
    public Button m_CdButton, m_CdButtonSales;
    public GameObject CompletedDeliverySalesButton;

    // Start is called before the first frame update
    void Start()
    {
        theDs = FindObjectOfType<WFDeliveryScore>();
        Button button = m_CdButton.GetComponent<Button>();
        button.onClick.AddListener(TaskOnClick);
        button.onClick.AddListener(() => { TaskWithParameters("hello"); });

    }
    void Update()
    {
        // Re-found every frame, so a score object replaced at runtime is still picked up; nothing
        // here hides the button again.
        theDs = FindObjectOfType<WFDeliveryScore>();
        if (theDs.deliveryScore >= 1)
        {
            CompletedDeliverySalesButton.SetActive(true);
        }
    }


    void TaskWithParameters(string message) 
    {
        Debug.Log(message);
    }
    void TaskOnClick()
    {
        Debug.Log("button1");
        Debug.Log(theDs.deliveryScore);
    }
    public void RefreshDelivery ()
    {
        theDs.CmdRefreshDelivery();
    }   
}
